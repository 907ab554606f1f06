#!/bin/sh
# Upgrade script of the 1Droid Installer (setting ScriptUpgradePath): upgrades one display to the APK APK_FILE (keeps the app's data), over adb.
# Usage: upgrade.sh DISPLAY_IP APK_FILE. The Installer has run "adb connect DISPLAY_IP" (port 5555) before, shows the
# output line by line and waits for the line that says "done" or "FAILED".
device="$1:5555"
if ! timeout 30 adb -s "$device" wait-for-device; then echo "Upgrade FAILED: $1 is not connected"; exit 1; fi
if adb -s "$device" install -r "$2"; then echo "Upgrade done on $1"; else echo "Upgrade FAILED on $1"; exit 1; fi
