#!/usr/bin/env bash
# 测试命令: 准备环境, 编译, 运行全部测试 (Mono 下的 xunit), 最后打印 "N passed, N failed"。
set -uo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh || exit 1
export MONO_IOMAP=all
results=$(mktemp -d)
dotnet test tests/Enterprise.Tests.csproj --no-build -nologo --logger "trx;LogFileName=results.trx" --results-directory "$results"
status=$?
trx="$results/results.trx"
if [ ! -f "$trx" ]; then echo "0 passed, 1 failed"; exit 1; fi
passed=$(grep -o 'passed="[0-9]*"' "$trx" | head -n 1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' "$trx" | head -n 1 | tr -dc 0-9)
echo "${passed:-0} passed, ${failed:-0} failed"
[ "$status" -eq 0 ] && [ "${failed:-0}" -eq 0 ] && [ "${passed:-0}" -gt 0 ]
