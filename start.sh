#!/usr/bin/env bash
# Starts TableClock with the holiday stand-in (stubs/HolidayServer) in place of the Google Calendar
# API: the stand-in listens on a free loopback port, the program's config file is pointed at it,
# and it is stopped when the program ends. Build first (dotnet build TableClock.slnx).
cd "$(dirname "$0")/src/bin/Debug/net48" || exit 1
port=8089
while (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; do port=$((port + 1)); done
mono ../../../../stubs/HolidayServer/bin/Debug/net48/HolidayServer.exe $port &
stub=$!
trap "kill $stub" EXIT
until (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; do kill -0 $stub || exit 1; sleep 0.1; done
sed -i "s#<value>http[^<]*</value>#<value>http://127.0.0.1:$port/</value>#" TableClock.exe.config
if [ -n "$DISPLAY" ]; then mono TableClock.exe; else xvfb-run -a mono TableClock.exe; fi
