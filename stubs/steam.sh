#!/bin/sh
# Stand-in for Steam: makes a Steam folder with userdata/STEAMID/582010/remote/SAVEDATA1000,
# sets HKCU\Software\Valve\Steam\SteamPath in Mono's registry to it, then starts the game
# stand-in (out/MonsterHunterWorld, built by make) with the same arguments.
# Usage: stubs/steam.sh STEAMID SLOT1 [SLOT2 [SLOT3]]   (SLOT: head,body,arms,waist,legs:gender)
# The folder is $STEAM_ROOT, by default ~/.local/share/steam-standin.
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=${STEAM_ROOT:-$HOME/.local/share/steam-standin}
id=$1
save="$root/userdata/$id/582010/remote"
mkdir -p "$save" "$root/game"
[ -f "$save/SAVEDATA1000" ] || echo "SAVEDATA1000 of Steam user $id" > "$save/SAVEDATA1000"
registry="$HOME/.mono/registry/CurrentUser/software/valve/steam"
mkdir -p "$registry"
printf '<values>\n<value name="SteamPath" type="string">%s</value>\n</values>\n' "$root" > "$registry/values.xml"
exec "$here/out/MonsterHunterWorld" "$root/game" "$@"
