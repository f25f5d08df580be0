#!/usr/bin/env bash
# Builds the web program (014) and serves it on http://127.0.0.1:$PORT/ (default 8014) with
# fastcgi-mono-server4 (on 127.0.0.1:$FCGI_PORT, default 9014) behind nginx. Ctrl-C stops both.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
PORT=${PORT:-8014}
FCGI_PORT=${FCGI_PORT:-9014}
SITE=$PWD/014_PalladiumWebAPIControllers
RUN=${RUN_DIR:-/tmp/palladium-web}
dotnet build "$SITE/Palladium.WebAPI.Controllers.csproj" -v:q -nologo
mkdir -p "$RUN"
cat > "$RUN/nginx.conf" <<EOF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi;
  proxy_temp_path $RUN/proxy;
  uwsgi_temp_path $RUN/uwsgi;
  scgi_temp_path $RUN/scgi;
  server {
    listen 127.0.0.1:$PORT;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME $SITE\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      # nginx answers 504 when a service call waits on SQL Server longer than this (see README).
      fastcgi_read_timeout 300s;
    }
  }
}
EOF
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI_PORT \
  /logfile="$RUN/fastcgi.log" /loglevels=Standard &
FCGI_PID=$!
trap 'kill $FCGI_PID 2>/dev/null' EXIT
echo "Serving $SITE on http://127.0.0.1:$PORT/"
nginx -e "$RUN/nginx-error.log" -c "$RUN/nginx.conf"
