#!/usr/bin/env bash
# Builds and starts the site on a loopback port (PORT, 8090 by default), runs the tests over
# HTTP against it, then stops the server it started.
cd "$(dirname "$0")/.."
export PORT=${PORT:-8090}
bash serve.sh &
server=$!
for i in $(seq 120); do
	curl -sf -o /dev/null "http://127.0.0.1:$PORT/Default.aspx" && break
	sleep 1
done
kill -0 $server || exit 1
SITE_URL="http://127.0.0.1:$PORT/" dotnet test tests/SiteTests.csproj
status=$?
kill $server
wait $server
exit $status
