#!/bin/bash
# Starts the server stand-in (stubs/TradingServer) on 127.0.0.1, then the client pointed at it.
# The client runs from a copy of its build output in ./run (it writes its updates and logs beside
# the exe), with the server list and the web servers' addresses set to this machine.
# Without a display it runs under xvfb-run. Extra arguments go to the client (e.g. "setting").
set -e
cd "$(dirname "$0")"
OUT=TALRANIA.Net/bin/Debug/net48
SERVER=stubs/TradingServer/bin/Debug/net48/TradingServer.exe
UPDATER=stubs/Updater/bin/Debug/net48/bl.exe
[ -f "$OUT/TALRANIA.Net.exe" ] && [ -f "$SERVER" ] && [ -f "$UPDATER" ] || dotnet build TALRANIA.sln
mkdir -p run/repo
cp -r "$OUT/." run/
cp "$UPDATER" run/repo/
sed -i -e 's#http://203.0.113.24:7777/#http://127.0.0.1:7777/#' \
       -e 's#https://m2.trading.example/Intraday/#http://127.0.0.1:7777/Intraday/#' \
       -e 's#https://watchlist.example/Watchlist/WatchlistService.svc/#http://127.0.0.1:7777/Watchlist/#' \
       run/TALRANIA.Net.exe.config
# The server list is user-scoped (no entry in the exe's .config), so it is put in the user.config
# Mono keeps per exe path, unless a Save in the setting window has put it there already.
U=${XDG_DATA_HOME:-$HOME/.local/share}/TALRANIA/TALRANIA.Net.exe_Url_$(printf 'file://%s' "$PWD/run/TALRANIA.Net.exe" | sha1sum | cut -c1-40)
mkdir -p "$U"
[ -f "$U/user.config" ] || echo '<configuration><userSettings><TALRANIA.Net.Properties.Settings></TALRANIA.Net.Properties.Settings></userSettings></configuration>' > "$U/user.config"
grep -q ServerDomains "$U/user.config" || sed -i 's#<TALRANIA.Net.Properties.Settings>#&<setting name="ServerDomains" serializeAs="String"><value>127.0.0.1</value></setting><setting name="ServerDomainPorts" serializeAs="String"><value>5443</value></setting>#' "$U/user.config"
mono "$SERVER" 5443 444 7777 &
SERVER_PID=$!
trap 'kill $SERVER_PID 2>/dev/null' EXIT
sleep 1
cd run
if [ -z "$DISPLAY" ]; then XVFB="xvfb-run -a"; fi
MONO_IOMAP=all $XVFB mono TALRANIA.Net.exe "$@"
# After Check for Update the updater stand-in (repo/bl.exe) starts the client again: the server stays for it.
# The client starts the updater as run\repo\bl.exe (backslashes), so either separator is matched.
while pgrep -f "$PWD[/\\](repo[/\\]bl|TALRANIA.Net).exe" >/dev/null; do sleep 1; done
