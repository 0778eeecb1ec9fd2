#!/usr/bin/env bash
# bash build.sh        build TeldaLor.exe into out/
# bash build.sh test   build, then run every test under Mono on an Xvfb display of its own
# bash build.sh run    build, then start TeldaLor (on $DISPLAY, or on an Xvfb display it starts)
# test and run also start the local PAC (port 8731) and SMTP receiver (port 2525) from stubs/
set -euo pipefail
cd "$(dirname "$0")"
export LANG=es_MX.UTF-8 MONO_IOMAP=all

dotnet build src/TeldaLor.csproj -c Release -o out -nologo -v q
dotnet build stubs/Pac/Pac.csproj -c Release -o out/pac -nologo -v q
dotnet build stubs/Smtp/Smtp.csproj -c Release -o out/smtp -nologo -v q

PIDS=()
trap 'kill "${PIDS[@]}" 2>/dev/null || true' EXIT

xvfb() {
  Xvfb :$1 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
  PIDS+=($!)
  export DISPLAY=:$1
  sleep 1
}

# The local PAC (stamps and cancels CFDI, at the URLs of src/App.config) and the local SMTP receiver,
# whose certificate (made at its first start) Mono's certificate store of this user is told to trust.
servicios() {
  mkdir -p out/pac/datos out/smtp/correo
  mono out/pac/Pac.exe 8731 out/pac/datos & PIDS+=($!)
  mono out/smtp/Smtp.exe 2525 out/smtp/correo & PIDS+=($!)
  for _ in $(seq 50); do [ -s out/smtp/correo/certificado-smtp.pfx ] && break; sleep 0.2; done
  cert-sync --quiet --user out/smtp/correo/certificado-smtp.pem
  sleep 1
}

case "${1:-}" in
  test)
    dotnet build tests/TeldaLor.Tests/TeldaLor.Tests.csproj -c Release -o out/tests -nologo -v q
    xvfb 97
    servicios
    # The runner goes beside TeldaLor.exe, so that the program's folder (Application.StartupPath)
    # is the one the build fills, with the files it ships.
    cp -n ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* out/tests/
    set +e
    mono out/tests/xunit.console.exe out/tests/TeldaLor.Tests.dll -noshadow -parallel none | tee out/tests/result.txt
    code=${PIPESTATUS[0]}
    set -e
    line=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' out/tests/result.txt | tail -1)
    total=$(echo "$line" | sed -E 's/Total: ([0-9]*).*/\1/')
    failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]*).*/\1/')
    errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]*).*/\1/')
    skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]*).*/\1/')
    echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
    exit $code
    ;;
  run)
    [ -n "${DISPLAY:-}" ] || xvfb 98
    servicios
    cd out && mono TeldaLor.exe
    ;;
esac
