#!/usr/bin/env bash
# Starts, idempotently, a printer for print preview and printing: the CUPS scheduler (Debian cups)
# with a default queue PDF on the cups-pdf backend (Debian printer-driver-cups-pdf), which Mono's
# PrinterSettings reads through libcups; printed pages land as PDF files in ~/PDF.
set -euo pipefail
if ! command -v cupsd >/dev/null 2>&1 && [ ! -x /usr/sbin/cupsd ]; then
    echo "cupsd not found: install the Debian packages cups printer-driver-cups-pdf" >&2
    exit 1
fi
pgrep -x cupsd >/dev/null || "$(command -v cupsd || echo /usr/sbin/cupsd)"
for _ in $(seq 1 50); do
    lpstat -r 2>/dev/null | grep -q "is running" && break
    sleep 0.2
done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpstat -d 2>/dev/null | grep -q ": PDF$" || lpadmin -d PDF
echo "Printer: CUPS queue PDF (default), printed pages in ~/PDF"
