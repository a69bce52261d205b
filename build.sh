#!/bin/bash
# Builds GetCanon and its tests into bin/, with the camera SDK's stand-in (libCDSDK.so) beside them.
set -e
cd "$(dirname "$0")"
xbuild /nologo /v:minimal tests/GetCanon.Tests.csproj
gcc -shared -fPIC -O2 -Wall -pthread -o bin/libCDSDK.so stubs/CDSDK/cdsdk.c
