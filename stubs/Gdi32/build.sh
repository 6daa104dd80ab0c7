#!/bin/sh
# Builds libgdi32.so (the gdi32.dll stand-in, see gdi32.c) into the directory given as $1
# (Gdi32.targets passes obj/gdi32/). Needs gcc, libgdiplus and libcairo.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:?usage: build.sh OUTPUT_DIRECTORY}
mkdir -p "$out"
gcc -shared -fPIC -O2 -o "$out/libgdi32.so" "$here/gdi32.c" -l:libgdiplus.so.0 -l:libcairo.so.2 -lpthread
