#!/usr/bin/env bash
# Builds the module and the example site, lays the module out under site/modules as the host expects it, and
# serves the site with nginx in front of fastcgi-mono-server4 on 127.0.0.1 (SITE_PORT, default 8080).
# Usage: bash example/site.sh start | bash example/site.sh stop
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
site=$root/site
port=${SITE_PORT:-8080}
fastcgi=${SITE_FASTCGI_PORT:-9000}
module=$site/modules/SolleRa.AnimatedShowcaseComponents

for pid in "$site/nginx.pid" "$site/fastcgi.pid"; do
  [ -f "$pid" ] && { kill "$(cat "$pid")" 2>/dev/null || true; rm -f "$pid"; }
done
[ "${1:-start}" = stop ] && exit 0

dotnet build "$root/example/ShowcaseExample.csproj" -c Release -o "$site/bin" -nologo -v q
mkdir -p "$module/1.1.0" "$site/tmp"
cp "$root/src/module.config" "$module/"
cp -r "$root/src/Views" "$root/src/ClientResources" "$module/1.1.0/"
cp -r "$root/example/Web.config" "$root/example/Global.asax" "$root/example/App_Data" "$site/"

cat > "$site/nginx.conf" <<CONF
pid $site/nginx.pid;
error_log $site/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $site/tmp; proxy_temp_path $site/tmp; fastcgi_temp_path $site/tmp; uwsgi_temp_path $site/tmp; scgi_temp_path $site/tmp;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$fastcgi;
    }
  }
}
CONF
(cd "$site" && exec fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fastcgi > "$site/fastcgi.log" 2>&1) &
echo $! > "$site/fastcgi.pid"
nginx -c "$site/nginx.conf" -p "$site"

for _ in $(seq 90); do
  curl -sf -o /dev/null "http://127.0.0.1:$port/1" && break
  sleep 1
done
echo "The showcase page:            http://127.0.0.1:$port/1"
echo "A scene's preview:            http://127.0.0.1:$port/6/preview"
echo "A scene without a page:       http://127.0.0.1:$port/12/preview"
echo "The store's answer for scene: http://127.0.0.1:$port/EPiServer/SolleRa.AnimatedShowcaseComponents/stores/hiddenPropertiesLayoutStore/6"
echo "Stop it with: bash example/site.sh stop"
