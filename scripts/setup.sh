# Sourced by test.sh and start.sh: installs the system packages the programs need when they are missing,
# and builds the native Win32 stand-in.
need=""
for p in mono-complete xvfb xauth fonts-wqy-microhei libmono-sqlite4.0-cil libsqlite3-0 ${EXTRA_PACKAGES:-}; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  echo "installing:$need"
  export DEBIAN_FRONTEND=noninteractive
  { apt-get update && apt-get install -y --no-install-recommends $need; } >/tmp/ars-apt.log 2>&1 || { tail -20 /tmp/ars-apt.log; return 1; }
fi
if [ -f stubs/Win32/build.sh ]; then bash stubs/Win32/build.sh || return 1; fi
return 0
