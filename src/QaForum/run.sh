#!/bin/sh
# Starts the forum web app at http://127.0.0.1:$PORT/ (default 8080): copies the site folder to $QAFORUM_DIR
# (default /tmp/qaforum), the built assemblies into its bin/ (from $QAFORUM_BIN, else built here), then starts
# Mono's ASP.NET FastCGI server on port $PORT+1 and nginx in front of it. "run.sh stop" stops both.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${QAFORUM_DIR:-/tmp/qaforum}
port=${PORT:-8080}
run=$dir/run
if [ "$1" = stop ]; then
  for p in nginx fastcgi; do [ -f "$run/$p.pid" ] && kill "$(cat "$run/$p.pid")" 2>/dev/null; rm -f "$run/$p.pid"; done
  exit 0
fi
bin=${QAFORUM_BIN:-}
if [ -z "$bin" ]; then dotnet build -v q "$here/QaForum.csproj" >&2; bin=$here/bin/Debug/net48; fi
mkdir -p "$dir/bin" "$run"
cp -r "$here/site/." "$dir/"
for f in "$bin"/*.dll; do
  case $(basename "$f") in xunit*|Microsoft.*|testhost*|*.Tests.dll) ;; *) cp "$f" "$dir/bin/" ;; esac
done
# the folders the pages write to
for d in baike tiwen image pdf zhidao index mb z_blog ixberix-manage/image/logo; do mkdir -p "$dir/$d"; done
# the Chinese font pdf.aspx embeds: Debian's fonts-droid-fallback (Apache-2.0) under the name the page loads
font=/usr/share/fonts/truetype/droid/DroidSansFallbackFull.ttf
[ -f "$font" ] && ln -sf "$font" "$dir/pdf/SIMHEI.TTF"
sed -e "s#@SITE@#$dir#; s#@PORT@#$port#; s#@FCGI@#$((port + 1))#; s#@RUN@#$run#g" "$here/nginx.conf" > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$dir" /socket=tcp:127.0.0.1:$((port + 1)) > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"
nginx -c "$run/nginx.conf" -e "$run/error.log"
echo "http://127.0.0.1:$port/"
