#!/usr/bin/env bash
# 启动命令: 准备环境并编译, 然后在输出目录中运行 WFHost (代替 WFServer 的窗口): 输入 start / stop / print。
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
cd examples/WFHost/bin/Debug/net48
MONO_IOMAP=all exec mono WFHost.exe
