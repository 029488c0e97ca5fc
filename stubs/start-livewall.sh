#!/usr/bin/env bash
# Starts livewall (002_livewall) with the stand-ins it needs here: the Windows registry keys, the
# web site on 127.0.0.1:8765, the browser and Explorer on PATH, and, with no display, Xvfb with
# trayer as the notification area. Arguments go to livewall (for example -exit).
cd "$(dirname "$0")/.."
root=$(pwd)
bash stubs/registry.sh
export PATH="$root/stubs/bin:$PATH"
if ! (exec 3<>/dev/tcp/127.0.0.1/8765) 2>/dev/null; then
  python3 stubs/site.py 8765 &
fi
if [ -z "$DISPLAY" ]; then
  export DISPLAY=:${LIVEWALL_DISPLAY:-5}
  if [ ! -e "/tmp/.X11-unix/X${DISPLAY#:}" ]; then
    Xvfb "$DISPLAY" -screen 0 1024x768x24 >/dev/null 2>&1 &
    sleep 1
    trayer --edge top --align left --widthtype pixel --width 100 --height 24 >/dev/null 2>&1 &
    sleep 1
  fi
fi
cd 002_livewall/src/livewall/bin/Debug/net48
exec mono livewall.exe "$@"
