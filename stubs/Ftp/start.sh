#!/usr/bin/env bash
# Starts, idempotently, the FTP stand-in (ftp_server.py) on 127.0.0.1:${FTP_PORT:-2121},
# user ixlevex / password ixlevex, root stubs/.data/ftp/.
set -euo pipefail
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
DATA="$(dirname "$HERE")/.data"
PORT="${FTP_PORT:-2121}"
FTP_USER="${FTP_USER:-ixlevex}"
FTP_PASSWORD="${FTP_PASSWORD:-ixlevex}"
mkdir -p "$DATA/ftp"
if ! (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
    setsid /usr/bin/python3 "$HERE/ftp_server.py" "$PORT" "$DATA/ftp" "$FTP_USER" "$FTP_PASSWORD" </dev/null >"$DATA/ftp.log" 2>&1 &
    for _ in $(seq 1 40); do
        (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && break
        sleep 0.25
    done
    (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null || { cat "$DATA/ftp.log" >&2; exit 1; }
fi
echo "FTP stand-in: ftp://127.0.0.1:$PORT user $FTP_USER/$FTP_PASSWORD, root $DATA/ftp/"
