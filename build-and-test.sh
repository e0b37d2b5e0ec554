#!/bin/bash
# Builds every project and runs all tests under mono (Form tests under Xvfb).
# Installs the Debian packages it needs where they are missing and it runs as root.
set -o pipefail
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v xvfb-run >/dev/null || need="$need xvfb xauth"
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need="$need libgdiplus"
command -v gcc >/dev/null || need="$need gcc libc6-dev"
command -v sqlite3 >/dev/null || need="$need sqlite3 libsqlite3-0"
if [ -n "$need" ]; then
	if [ "$(id -u)" = 0 ]; then
		apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null || exit 1
	else
		echo "missing Debian packages:$need" >&2; exit 1
	fi
fi
[ -x stubs/nist/build.sh ] && { bash stubs/nist/build.sh || exit 1; }
dotnet build Torlalia.slnx -nologo -v q || exit 1
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe) || exit 1
cd tests/Torlalia.Tests/bin/Debug/net48 || exit 1
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" Torlalia.Tests.dll -parallel none -noshadow "$@"
