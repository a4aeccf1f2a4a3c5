#!/usr/bin/env bash
# 构建并测试:  bash run.sh test
# 启动程序:    bash run.sh start   (先启动仪表代用品: 地址 1, 9600 波特, /dev/ttyUSB0)
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD

# Debian 包: 缺少时安装
need=""
for cmd in mono:mono-complete xvfb-run:xvfb xauth:xauth gcc:gcc python3:python3 sqlite3:sqlite3; do
    command -v "${cmd%%:*}" >/dev/null || need="$need ${cmd#*:}"
done
for pkg in fonts-urw-base35 fonts-wqy-microhei; do
    dpkg -s "$pkg" >/dev/null 2>&1 || need="$need $pkg"
done
if [ -n "$need" ]; then
    apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need
fi

gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
export LD_PRELOAD=$root/stubs/ptyshim.so FONTCONFIG_FILE=$root/stubs/fonts.conf
screen=(-a -s "-screen 0 1280x1024x24")

case "${1:-}" in
test)
    dotnet build tests/RenreZa.Tests -nologo -v q
    runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
    log=$(mktemp)
    status=0
    xvfb-run "${screen[@]}" mono --debug "$runner" tests/RenreZa.Tests/bin/Debug/net48/RenreZa.Tests.dll \
        -parallel none -noshadow -noappdomain 2>&1 | tee "$log" || status=$?
    line=$(grep -E 'Total: [0-9]+' "$log" | tail -1)
    total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
    errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
    failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
    skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
    echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
    exit $status
    ;;
start)
    dotnet build src -nologo -v q
    python3 stubs/meter.py --link /dev/ttyUSB0 --baud 9600 1 &
    meter=$!
    trap 'kill -TERM $meter' EXIT
    sleep 1
    cd src/bin/Debug/net48
    if [ -n "${DISPLAY:-}" ]; then mono RenreZa.exe; else xvfb-run "${screen[@]}" mono RenreZa.exe; fi
    ;;
*)
    echo "用法: bash run.sh test | start" >&2
    exit 2
    ;;
esac
