#!/usr/bin/env bash
# Starts one program of the suite from the working folder run/:
#   bash run.sh <fqyFiveCheck|fqySingleCheck|NOxFiveCheck|Calibration|rotateMeterCali|allexe>
# The code names Windows paths (D:/环检配置文件, C:/jcdatatxt); under Mono they are folders in run/.
set -u
cd "$(dirname "$0")"
root=$(pwd)
name=${1:-}
case "$name" in
  fqyFiveCheck) proj=fqyFiveCheck/fqyFiveCheck.csproj ;;
  fqySingleCheck) proj=FqySingleCheck/fqySingleCheck.csproj ;;
  NOxFiveCheck) proj=NOxFiveCheck/NOxFiveCheck.csproj ;;
  Calibration) proj=Calibration/Calibration.csproj ;;
  rotateMeterCali) proj=转速计校准/rotateMeterCali.csproj ;;
  allexe) proj=allexe/allexe.csproj ;;
  *) echo "usage: bash run.sh <fqyFiveCheck|fqySingleCheck|NOxFiveCheck|Calibration|rotateMeterCali|allexe>" >&2; exit 2 ;;
esac
out=$(dotnet build "$proj" -nologo -v q -clp:ErrorsOnly 2>&1) || { echo "$out"; exit 1; }
exe="$root/$(dirname "$proj")/bin/Debug/$name.exe"

# Working folder: settings seeded from config/, the bench state from stubs/instruments.ini.
mkdir -p "run/D:/环检配置文件" "run/C:/jcdatatxt"
[ -d config ] && cp -rn config/. "run/D:/环检配置文件/"
[ -f stubs/instruments.ini ] && cp -n stubs/instruments.ini run/instruments.ini
cd run
export MONO_IOMAP=all
if [ "$name" = Calibration ]; then
  # The dynamometer: a socat pty pair whose link is the port the settings name (Cgjck), dynsim on
  # the other end with their protocol version (igbtVersion), the program with the modem-line shim
  # preloaded. DYNSIM_SPEED > 1 runs the rollers faster than real time.
  cfg="D:/环检配置文件/equipconfig.ini"
  port=$(sed -n 's/^Cgjck=//p' "$cfg" 2>/dev/null | tr -d '\r' | head -n 1)
  port=${port:-COM3}
  case "$(sed -n 's/^igbtVersion=//p' "$cfg" 2>/dev/null | tr -d '\r' | head -n 1)" in
    v7.1) version=0 ;;
    v8.2) version=2 ;;
    v9.1|v10.3*) version=4 ;;
    *) version=1 ;;
  esac
  ( cd "$root" && { [ stubs/ptyshim.so -nt stubs/ptyshim.c ] || gcc -shared -fPIC -O2 -o stubs/ptyshim.so stubs/ptyshim.c -ldl; } ) || exit 1
  out=$(dotnet build "$root/stubs/dynsim/dynsim.csproj" -nologo -v q -clp:ErrorsOnly 2>&1) || { echo "$out"; exit 1; }
  rm -f "$port" "$port.dynsim"
  socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$port.dynsim" &
  socat_pid=$!
  for i in $(seq 100); do [ -e "$port" ] && [ -e "$port.dynsim" ] && break; sleep 0.05; done
  mono "$root/stubs/dynsim/bin/Debug/dynsim.exe" "$port.dynsim" "$version" "${DYNSIM_SPEED:-1}" &
  sim_pid=$!
  trap 'kill $sim_pid $socat_pid 2>/dev/null' EXIT
  LD_PRELOAD="$root/stubs/ptyshim.so" mono "$exe"
  exit $?
fi
mono "$exe"
