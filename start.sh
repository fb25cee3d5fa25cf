#!/bin/bash
# Starts the site in src/ (built into src/bin): fastcgi-mono-server4 behind nginx on 127.0.0.1:$PORT
# (8080 by default; the FastCGI port is PORT + 1). Stops both when it ends.
set -e
cd "$(dirname "$0")/src"
PORT=${PORT:-8080}
FASTCGI_PORT=$((PORT + 1))
RUN=$(mktemp -d)
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$PORT;
        root $PWD;
        location / {
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
MONO=$!
nginx -c "$RUN/nginx.conf" &
NGINX=$!
trap 'kill $MONO $NGINX 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$PORT/"
wait -n
