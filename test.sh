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
# No X input method: a core of such a crash had a new form's thread inside libX11's XCreateIC, and the
# tests give the forms their keys and text without one.
export MONO_WINFORMS_XIM_STYLE=disabled
# Each test class runs in a Mono process of its own, so the worker threads a form leaves behind end
# with its class. Now and then Mono itself crashes natively (SIGSEGV) in a run of the forms: a class
# whose process dies without writing its results runs once more; tests/work/<class>.log keeps both.
run_class() {
  local cls=$1 xml="$work/$1.xml" start=$SECONDS seen
  seen=$(cat "$work/$1.log" 2>/dev/null | wc -l)
  rm -f "$xml"
  setsid xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$root/stubs/ptyshim.so" mono "$runner" "$root/tests/bin/Debug/Tests.dll" -class "$cls" -xml "$xml" -noshadow -noappdomain >>"$work/$cls.log" 2>&1 &
  local pid=$!
  # A worker thread a form left running can keep the finished runner from exiting: once its
  # results file is complete it gets ten seconds, then it is stopped (so is a class past 25 minutes).
  while kill -0 "$pid" 2>/dev/null; do
    if [ $((SECONDS - start)) -gt 1500 ] || python3 -c 'import sys, xml.etree.ElementTree as E; E.parse(sys.argv[1])' "$xml" 2>/dev/null; then
      for i in $(seq 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
      kill -9 -- -"$pid" 2>/dev/null
      break
    fi
    sleep 2
  done
  wait "$pid" 2>/dev/null
  # xvfb-run stops its Xvfb without waiting for it; the next class starts once it is gone, or the
  # new Xvfb can lose its display to the old one's exit ("Could not open display").
  for i in $(seq 25); do pgrep -g "$pid" >/dev/null || break; kill -- -"$pid" 2>/dev/null; sleep 0.2; done
  kill -9 -- -"$pid" 2>/dev/null
  tail -n +$((seen + 1)) "$work/$cls.log" | grep -v '^  \(Discover\|Start\|Finish\)' | grep -v 'Console Runner\|^=== TEST\|Tests  Total'
  python3 -c 'import sys, xml.etree.ElementTree as E; E.parse(sys.argv[1])' "$xml" 2>/dev/null
}
classes=$(grep -ho 'public class [A-Za-z]*Tests\b' "$root"/tests/*.cs | awk '{print "Tests." $3}')
for cls in $classes; do
  echo "$cls"
  run_class "$cls" || { echo "$cls: the runner ended without results; once more"; run_class "$cls"; }
done
# The verdict is the results files: Mono's GDI+ may still fail while a finished runner shuts down.
python3 - "$work" $classes <<'PY'
import sys, xml.etree.ElementTree as ET
passed = failed = 0
for cls in sys.argv[2:]:
    try:
        a = ET.parse(f"{sys.argv[1]}/{cls}.xml").getroot().find("assembly")
        passed += int(a.get('passed'))
        failed += int(a.get('failed')) + int(a.get('errors', 0))
    except Exception:
        failed += 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or not passed else 0)
PY
