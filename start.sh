#!/usr/bin/env bash
# Starts the program under Mono with the stand-ins from stubs/ (build it first, see README.md):
# windir is bin/windows, whose system32 holds the cmd.exe stand-in that the analysis starts there
# (found on PATH, as on Windows), and MONO_IOMAP lets the paths that the code joins with "\" open.
here=$(cd "$(dirname "$0")" && pwd)
export windir="$here/bin/windows"
export PATH="$windir/system32:$PATH"
export MONO_IOMAP=all
exec mono "$here/bin/Erato.exe" "$@"
