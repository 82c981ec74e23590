#!/usr/bin/env bash
# Builds the plugin and the stand-ins, lays out a game folder and starts the stand-in host, which
# reads the player's input from stdin.  Usage: ./play.sh [game-folder] < input.txt
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
game=${1:-$root/game}
log=$(dotnet build "$root/src/EUPMenu.csproj" -c Release -nologo -v q 2>&1) || { echo "$log" >&2; exit 1; }
out=$root/src/bin/Release/net48
mkdir -p "$game/Plugins/EUP"
cp "$out/RAGEPluginHook.exe" "$out/RAGENativeUI.dll" "$game/"
cp "$out/EUPMenu.dll" "$game/Plugins/"
[ -f "$game/GTA5.exe" ] || echo "placeholder for the game's executable" > "$game/GTA5.exe"
[ -f "$game/packs.txt" ] || printf '%s\n' eup sup mpheist mpexecutive mpgunrunning mpchristmas2017 mpheist3 > "$game/packs.txt"
cd "$game"
MONO_IOMAP=all exec mono RAGEPluginHook.exe
