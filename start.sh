#!/bin/sh
# Builds RegexTester and starts it under Mono from its own folder, where it keeps config.ini and RegexDB.mdb.
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/src" -nologo -v q || exit 1
cd "$here/src/bin/Debug/net48" && MONO_IOMAP=all FONTCONFIG_FILE="$here/stubs/fonts.conf" exec mono RegexTester.exe
