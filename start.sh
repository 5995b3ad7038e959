#!/usr/bin/env bash
# Starts the program under Mono with the stand-ins from stubs/ (build it first, see README.md):
# the tools and cmd.exe in bin/ are found on PATH, windir holds the system32 folder that the
# analysis starts cmd.exe in, and MONO_IOMAP lets the paths that the code joins with "\" open.
here=$(cd "$(dirname "$0")" && pwd)
export windir="$here/bin/windows"
export PATH="$windir/system32:$PATH"
export MONO_IOMAP=all
exec mono "$here/bin/Erato.exe" "$@"
