#!/bin/sh
# Uninstall script of the 1Droid Installer (setting ScriptUninstallPath): removes the package PACKAGE from one display, over adb.
# Usage: uninstall.sh DISPLAY_IP PACKAGE. The Installer has run "adb connect DISPLAY_IP" (port 5555) before, shows the
# output line by line and waits for the line that says "done" or "FAILED".
device="$1:5555"
if ! timeout 30 adb -s "$device" wait-for-device; then echo "Uninstall FAILED: $1 is not connected"; exit 1; fi
if adb -s "$device" uninstall "$2"; then echo "Uninstall done on $1"; else echo "Uninstall FAILED on $1"; exit 1; fi
