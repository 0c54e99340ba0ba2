#!/usr/bin/env bash
# Installs what building and running needs on a fresh Debian machine (run as root), then
# builds the native stand-in. The program runs only in a 32-bit process: armhf Mono on arm64,
# i386 Mono on amd64. Safe to run again.
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
M="$ROOT/.mono32"

case "$(dpkg --print-architecture)" in
  arm64) ARCH=armhf; CC=arm-linux-gnueabihf-gcc; CCPKG=gcc-arm-linux-gnueabihf ;;
  amd64) ARCH=i386;  CC=i686-linux-gnu-gcc;      CCPKG=gcc-i686-linux-gnu ;;
  *) echo "setup.sh: unsupported machine $(dpkg --print-architecture)" >&2; exit 1 ;;
esac

if [ ! -x "$M/usr/bin/mono-sgen" ] || ! command -v "$CC" >/dev/null; then
  export DEBIAN_FRONTEND=noninteractive
  dpkg --add-architecture "$ARCH"
  apt-get update -q
  apt-get install -y -q mono-devel "libc6:$ARCH" "libgcc-s1:$ARCH" "zlib1g:$ARCH" \
    "libgssapi-krb5-2:$ARCH" "$CCPKG"
  # apt cannot install the foreign-architecture runtime beside the native mono: unpack it.
  tmp="$(mktemp -d)"; chown _apt "$tmp" 2>/dev/null || true   # apt downloads as _apt
  (cd "$tmp" && apt-get download "mono-runtime-sgen:$ARCH" "mono-runtime-common:$ARCH")
  rm -rf "$M"; mkdir -p "$M"
  for deb in "$tmp"/*.deb; do dpkg -x "$deb" "$M"; done
  rm -rf "$tmp"
fi
sed "s|\$mono_libdir|$M/usr/lib|g" /etc/mono/config > "$M/config"

"$CC" -shared -fPIC -O2 -o "$ROOT/stubs/native/libexample.so" "$ROOT"/stubs/native/*.c
