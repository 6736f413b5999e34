#!/usr/bin/env bash
# Builds and starts WebBlaze on 127.0.0.1, or stops it.
#   ./site.sh start [port]   build, lay out the run folder, start mono's FastCGI server and nginx
#   ./site.sh stop [port]
# The port (default 8080, or WEBBLAZE_PORT) is the site's; the FastCGI server listens on port+1.
# The run folder (default /tmp/webblaze-<port>, or WEBBLAZE_RUN) gets a fresh copy of the sample data root
# (stubs/data), the web app (/), the licensing service (/saservice) and the error-logger stand-in (/errorlogger).
# The document-to-HTML transformation stand-in listens on port+2 (working folder: the site's bin, as the web app's
# near-native paths ..\NNHTM\<user>\... expect).
set -euo pipefail
cd "$(dirname "$0")"
top=$(pwd)
cmd=${1:-start}
port=${2:-${WEBBLAZE_PORT:-8080}}
run=${WEBBLAZE_RUN:-/tmp/webblaze-$port}

stop() {
    [ -f "$run/nginx.conf" ] && nginx -c "$run/nginx.conf" -s stop 2>/dev/null || true
    [ -f "$run/mono.pid" ] && kill "$(cat "$run/mono.pid")" 2>/dev/null || true
    rm -f "$run/mono.pid"
    [ -f "$run/transform.pid" ] && kill "$(cat "$run/transform.pid")" 2>/dev/null || true
    rm -f "$run/transform.pid"
}

if [ "$cmd" = stop ]; then stop; exit 0; fi

missing=()
for pkg in mono-complete mono-fastcgi-server4 nginx gcc; do
    dpkg -s "$pkg" >/dev/null 2>&1 || missing+=("$pkg")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

dotnet build Enterprise.sln -nologo -v q
# The native annotation library's stand-in, beside the web app's assemblies (ASP.NET loads shadow copies of those, so
# the FastCGI server finds it through LD_LIBRARY_PATH).
gcc -shared -fPIC -o WebBlaze/site/bin/libltann13n.so stubs/ltann13n/ltann13n.c

stop
rm -rf "$run"
mkdir -p "$run"
cp -r stubs/data "$run/data"
# The case files name their data folder by the data root: CaseDir=@DATAROOT@\CaseData\<case>.
find "$run/data/Cases" -name '*.scf' -exec sed -i "s#@DATAROOT@#$run/data#g" {} +
cp -r WebBlaze/site "$run/site"
cp -r Midania.LicensingService/site "$run/saservice"
cp -r stubs/ErrorLogger "$run/errorlogger"
mkdir -p "$run/site/NNHTM" "$run/site/UploadedFiles" "$run/tmp"
sed -e "s#@PORT@#$port#g" -e "s#@TRANSFORM_PORT@#$((port + 2))#g" -e "s#@DATAROOT@#$run/data#g" WebBlaze/site/web.config.in > "$run/site/web.config"
rm -f "$run/site/web.config.in"

cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 256; }
http {
    access_log $run/nginx-access.log;
    client_body_temp_path $run/tmp/body;
    fastcgi_temp_path $run/tmp/fastcgi;
    proxy_temp_path $run/tmp/proxy;
    uwsgi_temp_path $run/tmp/uwsgi;
    scgi_temp_path $run/tmp/scgi;
    client_max_body_size 64m;
    server {
        listen 127.0.0.1:$port;
        location /saservice/ { include /etc/nginx/fastcgi_params; fastcgi_param SCRIPT_FILENAME $run/saservice\$fastcgi_script_name; fastcgi_param PATH_INFO ""; fastcgi_pass 127.0.0.1:$((port + 1)); }
        location /errorlogger/ { include /etc/nginx/fastcgi_params; fastcgi_param SCRIPT_FILENAME $run/errorlogger\$fastcgi_script_name; fastcgi_param PATH_INFO ""; fastcgi_pass 127.0.0.1:$((port + 1)); }
        location / { root $run/site; index Login.aspx; include /etc/nginx/fastcgi_params; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_param PATH_INFO ""; fastcgi_pass 127.0.0.1:$((port + 1)); }
    }
}
CONF

MONO_IOMAP=all LD_LIBRARY_PATH="$run/site/bin" nohup fastcgi-mono-server4 "/applications=/:$run/site,/saservice:$run/saservice,/errorlogger:$run/errorlogger" \
    "/socket=tcp:127.0.0.1:$((port + 1))" > "$run/mono.log" 2>&1 &
echo $! > "$run/mono.pid"
nginx -c "$run/nginx.conf"
(cd "$run/site/bin" && exec nohup mono "$top/stubs/Transform/bin/Transform.exe" $((port + 2))) > "$run/transform.log" 2>&1 &
echo $! > "$run/transform.pid"

for i in $(seq 1 120); do
    code=$(curl -s -o /dev/null -w '%{http_code}' -A 'Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)' "http://127.0.0.1:$port/Login.aspx" || true)
    [ "$code" = 200 ] && { echo "WebBlaze is at http://127.0.0.1:$port/Login.aspx (run folder $run)"; exit 0; }
    sleep 1
done
echo "WebBlaze did not answer on port $port; see $run/mono.log" >&2
exit 1
