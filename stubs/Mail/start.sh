#!/usr/bin/env bash
# Starts, idempotently, the SMTP stand-in (smtp_server.py) on 127.0.0.1:${MAIL_PORT:-2525};
# received mails land in stubs/.data/mail/ as .eml files.
set -euo pipefail
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
DATA="$(dirname "$HERE")/.data"
PORT="${MAIL_PORT:-2525}"
mkdir -p "$DATA/mail"
if ! (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
    setsid /usr/bin/python3 "$HERE/smtp_server.py" "$PORT" "$DATA/mail" </dev/null >"$DATA/mail.log" 2>&1 &
    for _ in $(seq 1 40); do
        (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && break
        sleep 0.25
    done
    (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null || { cat "$DATA/mail.log" >&2; exit 1; }
fi
echo "SMTP stand-in: 127.0.0.1:$PORT (any user/password), mails in $DATA/mail/"
