#!/usr/bin/env bash
# Builds everything (the program, the stand-ins in stubs/ and the tests) into bin/ and runs all
# tests under Mono, in a virtual X display, with the same settings as start.sh.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/tests/Erato.Tests.csproj" -nologo -v quiet -clp:ErrorsOnly
export windir="$here/bin/windows"
export PATH="$windir/system32:$PATH"
export MONO_IOMAP=all
timeout 600 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$here/bin/xunit.console.exe" "$here/bin/Erato.Tests.dll" -parallel none -noshadow -noappdomain "$@"
