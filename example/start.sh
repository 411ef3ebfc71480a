#!/usr/bin/env bash
# Builds, starts the server stand-in in the background, runs the example in the foreground, stops the server on exit.
# Usage (from the repo root): bash example/start.sh [platform number, default 0 = test platform]
set -e
cd "$(dirname "$0")/.."
dotnet build stubs/GameServer/GameServer.csproj -v q -nologo -clp:ErrorsOnly < /dev/null
dotnet build example/Example.csproj -v q -nologo -clp:ErrorsOnly < /dev/null
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll stubs/GameServer/settings.json < /dev/null > "${SERVER_LOG:-/tmp/gameserver.log}" 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
sleep 1
dotnet example/bin/Debug/net10.0/Example.dll "$@"
