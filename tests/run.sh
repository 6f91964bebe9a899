#!/bin/bash
# The one command that builds everything and runs every test (see README.md).
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build LanbeVex.sln
# The ngen stand-in goes where NgenInstaller looks for ngen.exe: Mono's runtime directory.
cp stubs/ngen/bin/Debug/net48/ngen.exe /usr/lib/mono/4.5/ngen.exe
# The local servers Coms's tests talk to (MariaDB, FTP, SMTP peer), stopped again on exit.
trap 'bash tests/servers.sh stop' EXIT
bash tests/servers.sh start
xvfb-run -a dotnet test LanbeVex.sln --no-build
