#!/bin/sh
# Install script of the 1Droid Installer (setting ScriptInstallPath): installs the APK APK_FILE on one display, over adb.
# Usage: install.sh DISPLAY_IP APK_FILE. The Installer has run "adb connect DISPLAY_IP" (port 5555) before, shows the
# output line by line and waits for the line that says "done" or "FAILED".
device="$1:5555"
if ! timeout 30 adb -s "$device" wait-for-device; then echo "Install FAILED: $1 is not connected"; exit 1; fi
if adb -s "$device" install "$2"; then echo "Install done on $1"; else echo "Install FAILED on $1"; exit 1; fi
