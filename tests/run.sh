#!/usr/bin/env bash
# テストを動かす：ウェブサービスの代役と画面（Xvfb）を用意して dotnet test を実行する
set -e
cd "$(dirname "$0")/.."
# 取得・ビルドはプロキシを向ける前に済ませる（dotnet も http_proxy を使うため）
dotnet build tests/RakuBura.Tests/RakuBura.Tests.csproj -nologo -v q
PORT="${RWS_PORT:-8089}"

if ! (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
	python3 stubs/rws_server.py "$PORT" > /tmp/rws_server.log 2>&1 &
	RWS_PID=$!
	trap 'kill $RWS_PID 2>/dev/null' EXIT
	sleep 1
fi

if [ -z "${DISPLAY:-}" ]; then
	Xvfb :98 -screen 0 1280x1024x24 > /dev/null 2>&1 &
	XVFB_PID=$!
	trap 'kill $XVFB_PID ${RWS_PID:-} 2>/dev/null' EXIT
	export DISPLAY=:98
	sleep 1
fi

export http_proxy="http://127.0.0.1:$PORT"
export MONO_IOMAP=all
dotnet test tests/RakuBura.Tests/RakuBura.Tests.csproj --no-build "$@"
