#!/usr/bin/env bash
# Installs what TableClock needs on Debian: Mono with Windows Forms, Xvfb, a font with Japanese
# glyphs and SQLite. The dotnet SDK builds it.
set -e
need=""
for p in mono-devel libmono-system-windows-forms4.0-cil xvfb xauth fonts-noto-cjk libsqlite3-0; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need
fi
