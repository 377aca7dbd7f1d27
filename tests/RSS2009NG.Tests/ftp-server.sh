#!/bin/bash
# Sets up and starts the FTP server that FtpTests upload to: Debian's vsftpd, on 127.0.0.1 only.
# Run as root after `apt-get install -y vsftpd`. The test and the README use these values:
#   host 127.0.0.1, port 2121, user rcwftp, password rcwftp-pass,
#   login folder /srv/rcwftp, writable sub-folder "feeds" (/srv/rcwftp/feeds).
set -e
PORT=2121
USER_NAME=rcwftp
PASSWORD=rcwftp-pass
HOME_DIR=/srv/rcwftp
CONF=/etc/vsftpd-rcw.conf

# The user logs in through PAM: it needs a password and a shell listed in /etc/shells.
if ! id "$USER_NAME" >/dev/null 2>&1; then
    useradd --home-dir "$HOME_DIR" --shell /bin/bash "$USER_NAME"
fi
echo "$USER_NAME:$PASSWORD" | chpasswd
mkdir -p "$HOME_DIR/feeds"
chown -R "$USER_NAME:" "$HOME_DIR"
# The folder is open to all, so that a test run by any user can remove what it uploaded.
chmod 755 "$HOME_DIR"
chmod 777 "$HOME_DIR/feeds"
mkdir -p /var/run/vsftpd/empty

# Sandboxing (seccomp, network namespaces) is off: containers often refuse it.
cat > "$CONF" <<EOF
listen=YES
listen_ipv6=NO
listen_address=127.0.0.1
listen_port=$PORT
background=YES
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
pasv_enable=YES
pasv_address=127.0.0.1
pasv_min_port=40000
pasv_max_port=40100
pam_service_name=vsftpd
secure_chroot_dir=/var/run/vsftpd/empty
seccomp_sandbox=NO
isolate=NO
isolate_network=NO
EOF

port_answers() {
    (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null
}

if port_answers; then
    echo "an FTP server already answers on 127.0.0.1:$PORT"
    exit 0
fi
/usr/sbin/vsftpd "$CONF"
for i in $(seq 1 50); do
    if port_answers; then
        echo "vsftpd answers on 127.0.0.1:$PORT (user $USER_NAME, folder $HOME_DIR/feeds)"
        exit 0
    fi
    sleep 0.2
done
echo "vsftpd did not start on 127.0.0.1:$PORT" >&2
exit 1
