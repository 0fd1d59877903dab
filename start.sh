#!/usr/bin/env bash
# Builds JALRETEC CMS, creates its database from App_Data/jalretec.sql when missing, and serves the site
# through nginx (127.0.0.1:PORT) and Mono's FastCGI server until Ctrl-C.
# Usage: ./start.sh [PORT] [SITE_DIR]    defaults: 8080 and JALRETEC.Web (another SITE_DIR gets the built bin/)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-8080}
home="$here/JALRETEC.Web"
site=$(cd "${2:-$home}" && pwd)
dotnet build "$here/JALRETEC.csproj" -nologo -v q >&2
[ "$site" = "$home" ] || cp -r "$home/bin" "$site/"
[ -f "$site/App_Data/jalretec.db" ] || sqlite3 "$site/App_Data/jalretec.db" < "$site/App_Data/jalretec.sql"
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
user root;
daemon off;
error_log $run/error.log;
pid $run/nginx.pid;
events { worker_connections 64; }
http {
  include /etc/nginx/mime.types;
  access_log off;
  client_body_temp_path $run;
  fastcgi_temp_path $run;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$port;
    root $site;
    index index.aspx;
    rewrite ^/news_(\d+)\.html\$ /shownews.aspx?id=\$1 last;
    location ~ \.(aspx|ascx|config|cs|sql|db)\$ {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass unix:$run/fcgi.sock;
    }
    location ^~ /App_Data/ { deny all; }
    location ^~ /bin/ { deny all; }
  }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 /applications=/:"$site" /socket=unix:"$run/fcgi.sock" > "$run/mono.log" 2>&1 &
nginx -c "$run/nginx.conf" -p "$run" &
echo "JALRETEC CMS: http://127.0.0.1:$port/"
wait
