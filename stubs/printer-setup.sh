#!/bin/sh
# Stands in for the till's receipt, kitchen and report printers: a CUPS queue named PDF
# (Debian's cups-pdf) that turns every print job into a PDF file, set as the default printer.
# Mono prints through CUPS, so Hazel's PrintDocument jobs land here. Run as root.
set -e
export DEBIAN_FRONTEND=noninteractive
OUT=/var/spool/cups-pdf

if [ ! -x /usr/sbin/cupsd ] || [ ! -e /usr/lib/cups/backend/cups-pdf ]; then
    apt-get update
    apt-get install -y --no-install-recommends cups cups-client printer-driver-cups-pdf
fi

# One fixed folder for the PDFs, one subfolder per user who printed.
sed -i "s|^#\?Out .*|Out $OUT/\${USER}|" /etc/cups/cups-pdf.conf

if ! lpstat -r 2>/dev/null | grep -q "scheduler is running"; then
    /usr/sbin/cupsd
    for i in 1 2 3 4 5 6 7 8 9 10; do
        lpstat -r 2>/dev/null | grep -q "scheduler is running" && break
        sleep 1
    done
fi

lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
lpstat -p PDF -d
echo "PDFs land in $OUT/<user>/ (for root: $OUT/root/)"
