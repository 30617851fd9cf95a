#!/usr/bin/env bash
# Stand-in for the vendor FTP server of FtpConfig.cs: starts Debian's vsftpd on 127.0.0.1:21 with
# the user and password of FtpConfig.cs, its root /srv/vendor-ftp holding Upload, Download/tcd (the
# stub definition) and Download/tcd2 (a downhole variant of it), and maps the server's host name
# to 127.0.0.1 in /etc/hosts. Run as root; a second run leaves a running server as it is.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
root=/srv/vendor-ftp
user=ftp_user
pass=FTP_PASSWORD_PLACEHOLDER
host=ftp.vendor.example

grep -q "[[:space:]]$host\$" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
mkdir -p "$root/Upload" "$root/Download/tcd" "$root/Download/tcd2" /var/run/vsftpd/empty
id "$user" >/dev/null 2>&1 || useradd --home-dir "$root" --shell /bin/sh "$user"
echo "$user:$pass" | chpasswd
cp "$here/../modem/SIM-TS-1.tcd" "$root/Download/tcd/"
sed -e 's/SIM-TS-1/SIM-DH-1/; s/Topside or Downhole:\tTopside/Topside or Downhole:\tDownhole/' \
    "$here/../modem/SIM-TS-1.tcd" > "$root/Download/tcd2/SIM-DH-1.tcd"
chown -R "$user" "$root/Upload"
pgrep -x vsftpd >/dev/null || vsftpd "$here/vsftpd.conf"
for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/21) 2>/dev/null && break; sleep 0.1; done
echo "ftp://$host/ ($root)"
