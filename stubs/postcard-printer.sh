#!/bin/sh
# Stand-in for a postcard printer: starts CUPS if it is not running (printing the new cupsd's
# process id, for whoever wants to stop it later) and makes a cups-pdf queue "Postcard" with
# postcard.ppd beside this script the default printer. A printed job becomes a PDF (cups-pdf).
set -e
if [ "$(lpstat -r)" != "scheduler is running" ]; then
    /usr/sbin/cupsd -f >/dev/null 2>&1 &
    echo $!
    for i in $(seq 50); do [ "$(lpstat -r)" = "scheduler is running" ] && break; sleep 0.1; done
fi
lpadmin -p Postcard -E -v cups-pdf:/ -P "$(dirname "$0")/postcard.ppd"
lpadmin -d Postcard
