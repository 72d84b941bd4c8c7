#!/usr/bin/env bash
# Starts the game: the server stand-ins on 127.0.0.1 (server list 9500, game 9503, chat 3999), then the
# Player, which reads its commands (show, click PATH, press PATH, release PATH, type PATH TEXT, tap PATH,
# drag PATH DX DY, wait S, quit) from standard input.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/GameServer/GameServer.csproj -v q -nologo >&2
dotnet build stubs/Player/Player.csproj -v q -nologo >&2
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll >&2 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
export GAME_SERVER_HOST=127.0.0.1
dotnet stubs/Player/bin/Debug/net10.0/Player.dll
