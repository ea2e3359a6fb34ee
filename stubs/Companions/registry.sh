#!/bin/sh
# The installer's part for the stand-in companions: "registry.sh set" writes the key
# HKLM\SOFTWARE\TorroLin\HiTeach (Path = this folder, ExecuteName = Teach.exe) into the registry
# that Mono keeps; "registry.sh remove" deletes it. Run as root, as HKLM needs.
dir=$(cd "$(dirname "$0")" && pwd)
case "$1" in
  set) csharp -e "var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\TorroLin\HiTeach\"); k.SetValue(\"Path\", @\"$dir\"); k.SetValue(\"ExecuteName\", \"Teach.exe\"); k.Close();" ;;
  remove) csharp -e 'Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\TorroLin\HiTeach", false);' ;;
  *) echo "usage: registry.sh set|remove"; exit 2 ;;
esac
