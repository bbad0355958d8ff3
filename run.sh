#!/bin/bash
# Starts the server stand-in (stubs/TradingServer) on 127.0.0.1, then the client pointed at it.
# The client runs from a copy of its build output in ./run (it writes its updates and logs beside
# the exe), with the server list and the web servers' addresses set to this machine.
# Without a display it runs under xvfb-run. Extra arguments go to the client (e.g. "setting").
set -e
cd "$(dirname "$0")"
OUT=003_TALRANIANet/bin/Debug/net48
SERVER=stubs/TradingServer/bin/Debug/net48/TradingServer.exe
[ -f "$OUT/TALRANIA.Net.exe" ] && [ -f "$SERVER" ] || dotnet build TALRANIA.sln
mkdir -p run
cp -r "$OUT/." run/
sed -i -e 's#<value>203.0.113.22;203.0.113.109</value>#<value>127.0.0.1</value>#' \
       -e 's#<value>443;443</value>#<value>5443</value>#' \
       -e 's#http://203.0.113.24:7777/#http://127.0.0.1:7777/#' \
       -e 's#https://m2.trading.example/Intraday/#http://127.0.0.1:7777/Intraday/#' \
       -e 's#https://watchlist.example/Watchlist/WatchlistService.svc/#http://127.0.0.1:7777/Watchlist/#' \
       run/TALRANIA.Net.exe.config
mono "$SERVER" 5443 444 7777 &
SERVER_PID=$!
trap 'kill $SERVER_PID 2>/dev/null' EXIT
sleep 1
cd run
if [ -z "$DISPLAY" ]; then XVFB="xvfb-run -a"; fi
MONO_IOMAP=all $XVFB mono TALRANIA.Net.exe "$@"
