#!/usr/bin/env bash
# Stand-in printer. Mono previews and prints only through a CUPS printer, so this starts a private
# CUPS server (cupsd, Debian package cups-daemon) on the socket run/printer/cups.sock with one
# queue, "Stand-in", that keeps each job's PostScript in run/printer/spool (d*-001) and prints it
# nowhere. The queue has the generic PostScript printer's PPD, built by ppdc (Debian package
# cups-ppdc) from CUPS's sample drivers, so Mono's page setup finds its paper sizes (A4 by default) and
# sources. Run it from the repository root; programs reach the printer through
# CUPS_SERVER=$PWD/run/printer/cups.sock.
set -euo pipefail
dir="$PWD/run/printer"
export CUPS_SERVER="$dir/cups.sock"
lpstat -p Stand-in >/dev/null 2>&1 && exit 0
mkdir -p "$dir/spool" "$dir/cache" "$dir/state" "$dir/tmp" "$dir/ppd"
cat > "$dir/cups-files.conf" <<CONF
ServerRoot $dir
RequestRoot $dir/spool
CacheDir $dir/cache
StateDir $dir/state
TempDir $dir/tmp
ErrorLog $dir/error_log
AccessLog $dir/access_log
PageLog $dir/page_log
FileDevice Yes
CONF
cat > "$dir/cupsd.conf" <<CONF
Listen $dir/cups.sock
Browsing No
PreserveJobFiles Yes
<Policy default>
  <Limit All>
    Order allow,deny
    Allow all
  </Limit>
</Policy>
CONF
# PostScript goes to the queue as it comes, with no filter
echo "application/postscript application/vnd.cups-postscript 0 -" > "$dir/stand-in.convs"
cupsd -c "$dir/cupsd.conf" -s "$dir/cups-files.conf"
for i in $(seq 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.2; done
ppdc -d "$dir/tmp" /usr/share/cups/drv/sample.drv
lpadmin -p Stand-in -E -v file:///dev/null -P "$dir/tmp/generic.ppd" -o PageSize=A4
lpadmin -d Stand-in
