#!/usr/bin/env bash
# Builds the solution, then runs the unit tests under Mono and Xvfb with a fresh HOME and machine
# registry, so no test touches this machine's own profile or registry.
set -e
cd "$(dirname "$0")"
dotnet build PCRenvoLin2009.sln -nologo -v quiet
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/nunit.consolerunner/3.16.3/tools/nunit3-console.exe"
HOME="$(mktemp -d)" MONO_REGISTRY_PATH="$(mktemp -d)" MONO_IOMAP=all \
  xvfb-run -a mono "$runner" bin/TeldeNo.UnitTests.dll --noresult "$@"
