#!/usr/bin/env bash
# Installs what the build and the tests need, builds the solution and runs the tests under Mono and Xvfb.
set -eu
cd "$(dirname "$0")/.."
source scripts/setup.sh
dotnet build EVRALIO-BIM.slnx -nologo -v quiet
# The tests log in and out: they keep their own registry (Mono keeps it under $HOME), not the user's, and their
# own temp folder, with a space in its path as many user folders have.
tests_home=$(mktemp -d "${TMPDIR:-/tmp}/evralio tests.XXXXXX")
HOME=$tests_home MONO_IOMAP=all xvfb-run -a env TMPDIR="$tests_home" mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/EVRALIO-BIM.Tests/bin/Debug/EVRALIO-BIM.Tests.dll "$@"
