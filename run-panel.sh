#!/bin/sh
# Starts the panel as a user runs it: first the dock server stand-in (stubs/DockServer, on the port
# RainbowDock.exe.config names), then RainbowDock.exe on Mono (MONO_IOMAP=all for the code's
# backslash paths; under xvfb-run -a where there is no screen). The dock server stops with the panel.
# Build first: dotnet build RainbowDock.sln. Arguments go to RainbowDock.exe (e.g. AUTOUpdate).
cd "$(dirname "$0")" || exit 1
PANEL=RainbowDockDesktopApp/bin/Debug/net48
DOCK=stubs/DockServer/bin/Debug/net48
PORT=$(sed -n 's/.*key="DockServerPort_Primary" value="\([0-9]*\)".*/\1/p' "$PANEL/RainbowDock.exe.config")
mono "$DOCK/DockServer.exe" 127.0.0.1 "${PORT:-5300}" &
DOCK_PID=$!
trap 'kill $DOCK_PID' EXIT INT TERM
cd "$PANEL" || exit 1
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
    mono RainbowDock.exe "$@"
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono RainbowDock.exe "$@"
fi
