#!/bin/bash
# Builds everything and runs all the tests under Xvfb, with a throw-away home and settings folder.
set -e
cd "$(dirname "$0")/.."
bash build.sh
home=$(mktemp -d)
trap 'rm -rf "$home"' EXIT
HOME=$home XDG_CONFIG_HOME=$home/config LANG=en_US.UTF-8 MONO_IOMAP=all PATH="$PWD/stubs/bin:$PATH" \
  xvfb-run -a nunit-console -nologo -labels bin/GetCanon.Tests.dll -xml=$home/TestResult.xml
