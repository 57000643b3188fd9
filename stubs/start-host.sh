#!/usr/bin/env bash
# Starts the host example with the add-in on a copy of the sample model, with what it needs from
# stubs/: the cloud stand-in in the background, the office programs and the URL opener on PATH,
# MONO_IOMAP=all. Build first (dotnet build ComputiInCloud.slnx). Needs an X display: headless,
# run it as  xvfb-run -a -s "-screen 0 1280x1024x24" stubs/start-host.sh
# Usage: stubs/start-host.sh [work folder]   (the model and its .rrf archive are kept there; its
# path must be lower-case)
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
work=${1:-/tmp/computi-in-cloud-$$}
mkdir -p "$work"
[ -f "$work/Casa.txm" ] || cp "$root/stubs/HostExample/Sample/Casa.txm" "$work/"
export MONO_IOMAP=all
export PATH="$root/stubs/office/bin:$root/stubs/browser:$PATH"
port=${CLOUD_PORT:-8765}
export COMPUTI_IN_CLOUD_URL="http://localhost:$port/"
mono "$root/stubs/CloudServer/bin/Debug/CloudServer.exe" "$port" &
cloud=$!
trap 'kill $cloud 2>/dev/null' EXIT
mono "$root/stubs/HostExample/bin/Debug/HostExample.exe" "$work/Casa.txm" "$root/src/bin/Computi in Cloud.addin"
