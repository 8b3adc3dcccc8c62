#!/usr/bin/env bash
# Starts the controller here. It lays out a stand-in server root in server-root/ (the build, the
# instructions and the game server stand-in at ShooterGame/Binaries/Win64/ShooterGameServer.exe),
# starts Debian's redis-server there on 127.0.0.1 under that name, runs the controller from that
# folder on the current display, and ends the redis-server when the controller exits.
set -e
cd "$(dirname "$0")"
dotnet build src/AtlasServerController.csproj -o server-root
dotnet build stubs/ShooterGameServer/ShooterGameServer.csproj -o server-root/ShooterGame/Binaries/Win64
cd server-root
# Mono's File.Exists reads a relative path with backslashes as the name of one file, so the
# controller's own checks find the stand-in through a link of that name.
ln -sf ShooterGame/Binaries/Win64/ShooterGameServer.exe 'ShooterGame\Binaries\Win64\ShooterGameServer.exe'
cp /usr/bin/redis-server redis-server
./redis-server --bind 127.0.0.1 --save "" --logfile redis.log &
trap 'kill $!' EXIT
MONO_IOMAP=all mono "Atlas Full Server Controller.exe"
