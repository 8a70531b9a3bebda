#!/usr/bin/env bash
# Starts one of the web programs on this machine: ASP.NET on Mono's FastCGI server behind nginx.
# (xsp4 from Debian's mono-xsp4 4.2 fails at start on Mono 6.8: its server class needs
# Mono.Security.Protocol.Tls, which Mono 6.8's Mono.Security no longer has.)
# usage: tools/serve-web.sh WEB_ROOT PORT      e.g. tools/serve-web.sh SelleZo.CollectMonitoring 8091
# WEB_ROOT holds Web.config, Global.asax and bin/. Stops both servers on Ctrl-C or when killed.
set -eu
root=$(cd "$1" && pwd); port=$2; fcgi=$((port + 1000))
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run; fastcgi_temp_path $run; proxy_temp_path $run; uwsgi_temp_path $run; scgi_temp_path $run;
  server {
    listen 127.0.0.1:$port;
    location / {
      root $root;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$fcgi;
    }
  }
}
CONF
export MONO_IOMAP=all
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$fcgi &
fpid=$!
nginx -c "$run/nginx.conf" &
npid=$!
trap 'kill $fpid $npid 2>/dev/null; rm -rf "$run"' EXIT INT TERM
wait
