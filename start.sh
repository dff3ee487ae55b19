#!/bin/bash
# Builds the web project and serves the page at http://127.0.0.1:${PORT:-8080}/WebFormTestAfRektangel.aspx:
# fastcgi-mono-server4 runs the site, nginx in the foreground hands it every request. Ctrl-C stops both.
set -e
root="$(cd "$(dirname "$0")" && pwd)"
site="$root/WebApplicationTestAfKlodsLibrary"
port="${PORT:-8080}"
fastcgi_port="${FASTCGI_PORT:-9000}"

dotnet build "$root/WebApplicationTestAfKlodsLibrary" -nologo -v q

run="$(mktemp -d)"
chmod 755 "$run"
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$fastcgi_port;
        }
    }
}
CONF

fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:"$fastcgi_port" &
fastcgi_pid=$!
trap 'kill $fastcgi_pid 2>/dev/null; rm -rf "$run"' EXIT
nginx -p "$run" -c "$run/nginx.conf" -e stderr
