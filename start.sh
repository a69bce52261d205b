#!/bin/bash
# Builds GetCanon and starts it with the stand-ins of stubs/:
#   CDSDK_CAMERA    the camera's memory card, a folder holding DCIM/ (unset: no camera)
#   LATEST_VERSION  the version that the update service's stand-in announces (default 1.0)
#   REPORTS         where that stand-in stores the error reports sent to it
set -e
cd "$(dirname "$0")"
bash build.sh > /dev/null
port=${SERVICE_PORT:-8731}
python3 stubs/service.py "$port" "${LATEST_VERSION:-1.0}" "${REPORTS:-$HOME/GetCanon-reports}" &
trap "kill $!" EXIT
case "${LANG:-C}" in C|C.*|POSIX) export LANG=en_US.UTF-8 ;; esac
http_proxy=http://127.0.0.1:$port MONO_IOMAP=all PATH="$PWD/stubs/bin:$PATH" mono bin/GetCanon.exe
