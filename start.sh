#!/usr/bin/env bash
# Starts rexsvcadmin under Mono: builds it where the build is missing or older than the sources,
# installs the three stand-in services (Manual, Stopped) when it creates their folder, and runs it
# on this display, or on a virtual one (Xvfb) where there is none. The administrator check needs root.
set -u
here=$(cd "$(dirname "$0")" && pwd)
exe="$here/src/bin/Release/net48/rexsvcadmin.exe"
if [ ! -f "$exe" ] || [ -n "$(find "$here/src" "$here/stubs" -type f -newer "$exe" -not -path '*/bin/*' -not -path '*/obj/*' | head -n 1)" ]; then
  dotnet build "$here/src/rexsvcadmin.csproj" -c Release -nologo -v q || exit 1
fi

export MONO_IOMAP=all
export PATH="$here/stubs/notepad:$PATH"
export REXSVC_SERVICES_DIR="${REXSVC_SERVICES_DIR:-/var/lib/rexsvcadmin/services}"
export REXSVC_ROOT_KEY="${REXSVC_ROOT_KEY:-Vendor\\2017}"
export REXSVC_INSTALL_ROOT="${REXSVC_INSTALL_ROOT:-/opt/rexsvcadmin}"

if [ ! -d "$REXSVC_SERVICES_DIR" ] && mkdir -p "$REXSVC_SERVICES_DIR" 2>/dev/null; then
  for service in dhiappsvc dhidatasvc dhifeaturesvc; do
    printf 'StartMode=Manual\nState=Stopped\n' > "$REXSVC_SERVICES_DIR/$service"
  done
fi

if [ -z "${DISPLAY:-}" ]; then
  display=:$((90 + RANDOM % 9))
  Xvfb "$display" -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
  xvfb=$!
  export DISPLAY=$display
  sleep 1
fi
mono "$exe"
status=$?
[ -n "${xvfb:-}" ] && kill "$xvfb"
exit $status
