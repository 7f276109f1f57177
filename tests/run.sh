#!/usr/bin/env bash
# The job: beside an old UNotepad.exe, with UNotepad running, the updater
# kills it, writes the stand-in over UNotepad.exe and starts it.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/src/Updater/Updater.csproj" -nologo -v q
cd "$(mktemp -d)"
echo old > UNotepad.exe
cp "$(command -v sleep)" UNotepad
./UNotepad 120 &
out=$(echo | MONO_IOMAP=all timeout 60 mono "$root/src/Updater/bin/Debug/net48/Updater.exe")
echo "$out"
if ! pgrep -x UNotepad >/dev/null &&
    cmp UNotepad.exe "$root/stubs/UNotepad/bin/Debug/net48/UNotepad.exe" &&
    grep -q "UNotepad started" <<<"$out"; then
    echo "1 passed, 0 failed"
else
    echo "0 passed, 1 failed"
    exit 1
fi
