#!/usr/bin/env bash
# Starts the stand-in game server, then the player host (commands on standard input); stops the server at the end.
set -e
cd "$(dirname "$0")"
dotnet build Game.sln -nologo -v q > /dev/null
dotnet run --no-build --project stubs/GameServer > "${SERVER_LOG:-/tmp/gameserver.log}" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 2
dotnet run --no-build --project examples/Player
