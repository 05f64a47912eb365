#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:$PORT/ (8080 by default) until stopped:
# fastcgi-mono-server4 on the next port, behind nginx, both on loopback only.
set -e
cd "$(dirname "$0")"
port=${PORT:-8080}
dotnet build src/IG14TestControls.csproj
[ -f src/App_Data/aspnetdb.sqlite ] || sqlite3 src/App_Data/aspnetdb.sqlite < src/App_Data/aspnetdb.sql
run=$(mktemp -d)
chmod 755 "$run"
cat > "$run/nginx.conf" <<EOF
daemon off;
error_log stderr;
pid $run/nginx.pid;
events {}
http {
	access_log off;
	server {
		listen 127.0.0.1:$port;
		location = / {
			rewrite ^ /Default.aspx last;
		}
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_pass 127.0.0.1:$((port + 1));
		}
	}
}
EOF
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$((port + 1)) &
fastcgi=$!
nginx -p "$run" -c "$run/nginx.conf" &
web=$!
trap 'exit' INT TERM
trap 'kill $fastcgi $web; wait; rm -rf "$run"' EXIT
echo "Serving http://127.0.0.1:$port/"
wait
