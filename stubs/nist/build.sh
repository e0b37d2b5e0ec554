#!/bin/sh
# Builds the NIST stand-ins of stubs/nist into stubs/nist/bin (the folder RPPrefix points at):
#   libkernel32.so - stand-in for the kernel32 calls of RefProp.DLLinit (kernel32.c; the program's
#                    config maps "kernel32" to it)
#   refprop.dll    - stand-in for the NIST REFPROP library, a Linux shared object (refprop.c)
# Needs gcc (Debian's gcc package); installs nothing. Works the same on x86 and Arm.
set -e
cd "$(dirname "$0")"
mkdir -p bin
gcc -O2 -shared -fPIC -o bin/libkernel32.so kernel32.c -ldl
gcc -O2 -shared -fPIC -o bin/refprop.dll refprop.c -lm
