#!/usr/bin/env bash
# Starts one program of the suite from the working folder run/:
#   bash run.sh <fqyFiveCheck|fqySingleCheck|NOxFiveCheck|Calibration|rotateMeterCali|allexe>
# The code names Windows paths (D:/环检配置文件, C:/jcdatatxt); under Mono they are folders in run/.
set -u
cd "$(dirname "$0")"
root=$(pwd)
name=${1:-}
case "$name" in
  fqyFiveCheck) proj=001_fqyFiveCheck/fqyFiveCheck.csproj ;;
  fqySingleCheck) proj=002_FqySingleCheck/fqySingleCheck.csproj ;;
  NOxFiveCheck) proj=003_NOxFiveCheck/NOxFiveCheck.csproj ;;
  Calibration) proj=004_Calibration/Calibration.csproj ;;
  rotateMeterCali) proj=005_part/rotateMeterCali.csproj ;;
  allexe) proj=008_allexe/allexe.csproj ;;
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
mono "$exe"
