#!/usr/bin/env bash
# Runs a local update server for the updater: Debian's OpenSSH sshd, in the foreground, on 127.0.0.1, from run/sftp
# (its own host key, config and pid file; the machine's sshd setup is left alone). The user "updater" (password
# "updater", made if missing) may only use SFTP, shut in run/sftp/root, whose updatefile/ holds the update files.
# sshd wants every folder above a user's root owned by root and writable by no one else, which a checkout's parents
# may not be, so run/sftp/root links to /run/galdavan-sftp.
# It writes run/sftp/server.config, the updater's settings for this server, and logs to run/sftp/sshd.log. Run it as
# root from anywhere; it ends when sshd is stopped (kill the pid in run/sftp/sshd.pid).
set -euo pipefail
dir="$(cd "$(dirname "$0")/.." && pwd)/run/sftp"
port="${SFTP_PORT:-11022}"

mkdir -p "$dir" /run/sshd /run/galdavan-sftp/updatefile
chmod 755 /run/galdavan-sftp
[ -L "$dir/root" ] || rm -rf "$dir/root"
ln -sfn /run/galdavan-sftp "$dir/root"
id -u updater >/dev/null 2>&1 || useradd --system --no-create-home --home-dir / --shell /usr/sbin/nologin updater
echo "updater:updater" | chpasswd
[ -f "$dir/host_key" ] || ssh-keygen -q -t ed25519 -N "" -f "$dir/host_key"
cat > "$dir/sshd_config" <<EOF
ListenAddress 127.0.0.1
Port $port
HostKey $dir/host_key
PidFile $dir/sshd.pid
UsePAM no
PasswordAuthentication yes
KbdInteractiveAuthentication no
AllowUsers updater
Subsystem sftp internal-sftp
ChrootDirectory /run/galdavan-sftp
ForceCommand internal-sftp
AllowTcpForwarding no
X11Forwarding no
EOF
printf '<appSettings>\n  <add key="Server" value="127.0.0.1" />\n  <add key="AltServer" value="127.0.0.1" />\n  <add key="Port" value="%s" />\n  <add key="User" value="updater" />\n  <add key="Password" value="updater" />\n</appSettings>\n' "$port" > "$dir/server.config"
rm -f "$dir/sshd.log"
exec /usr/sbin/sshd -D -E "$dir/sshd.log" -f "$dir/sshd_config"
