#!/usr/bin/env bash
# 商品検索クライアントを起動する。
# ウェブサービスの代役（stubs/rws_server.py）を 127.0.0.1 で動かし、http_proxy をそこへ向け、
# MONO_IOMAP=all（\ 区切りのパスをそのまま使う）と画面（DISPLAY が無ければ Xvfb :99）を用意する。
set -e
cd "$(dirname "$0")"
PORT="${RWS_PORT:-8089}"

dotnet build src/RakuBura.csproj -c Release -nologo -v q

if ! (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
	python3 stubs/rws_server.py "$PORT" &
	RWS_PID=$!
	trap 'kill $RWS_PID 2>/dev/null' EXIT
	sleep 1
fi

if [ -z "${DISPLAY:-}" ]; then
	Xvfb :99 -screen 0 1280x1024x24 &
	export DISPLAY=:99
	sleep 1
fi

export http_proxy="http://127.0.0.1:$PORT"
export MONO_IOMAP=all
mono src/bin/Release/net48/RakuBura.exe
