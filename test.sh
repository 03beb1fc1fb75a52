#!/usr/bin/env bash
# Builds the solution and runs every test under Mono, with Xvfb for the forms.
# The last line is "N passed, N failed".
set -u
cd "$(dirname "$0")"
root=$(pwd)
dotnet build Emissions.slnx -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
# The modem-line shim lets Mono's SerialPort open the pty links of the dynamometer stand-in.
gcc -shared -fPIC -O2 -o stubs/ptyshim.so stubs/ptyshim.c -ldl || { echo "0 passed, 1 failed"; exit 1; }
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
work="$root/tests/work"
rm -rf "$work" && mkdir -p "$work/D:/环检配置文件" "$work/C:/jcdatatxt"
[ -d config ] && cp -r config/. "$work/D:/环检配置文件/"
[ -f stubs/instruments.ini ] && cp stubs/instruments.ini "$work/instruments.ini"
cd "$work"
export MONO_IOMAP=all
rm -f "$work/results.xml"
setsid xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$root/stubs/ptyshim.so" mono "$runner" "$root/tests/bin/Debug/Tests.dll" -xml "$work/results.xml" -noshadow -noappdomain &
pid=$!
# A worker thread a form left running can keep the finished runner from exiting: once its
# results file is complete it gets ten seconds, then it is stopped (so is a run past 45 minutes).
while kill -0 "$pid" 2>/dev/null; do
  if [ "$SECONDS" -gt 2700 ] || python3 -c 'import sys, xml.etree.ElementTree as E; E.parse(sys.argv[1])' "$work/results.xml" 2>/dev/null; then
    for i in $(seq 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
    kill -9 -- -"$pid" 2>/dev/null
    break
  fi
  sleep 2
done
wait "$pid" 2>/dev/null
# The verdict is the results file: Mono's GDI+ may still fail while the finished runner shuts down.
python3 - "$work/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    failed = int(a.get('failed')) + int(a.get('errors', 0))
    print(f"{int(a.get('passed'))} passed, {failed} failed")
    sys.exit(1 if failed else 0)
except Exception:
    print("0 passed, 1 failed")
    sys.exit(1)
PY
