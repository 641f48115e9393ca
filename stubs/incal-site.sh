#!/usr/bin/env bash
# Stand-in for the spreadsheet site, whose address (https://incal.example/...) is fixed in the
# code. Run as root: maps incal.example to 127.0.0.1 in /etc/hosts, makes a throwaway
# self-signed certificate for it, trusts it for Mono (cert-sync --user) and serves stubs/incal
# over HTTPS on 127.0.0.1:443 (HEAD and GET) until stopped.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
grep -q " incal.example$" /etc/hosts || echo "127.0.0.1 incal.example" >> /etc/hosts
certs=$(mktemp -d)
trap 'rm -rf "$certs"' EXIT
openssl req -x509 -newkey rsa:2048 -nodes -days 2 -subj "/CN=incal.example" \
    -addext "subjectAltName=DNS:incal.example" -keyout "$certs/key.pem" -out "$certs/cert.pem" 2>/dev/null
# a second sync: the first drops an earlier run's certificate from Mono's BTLS store together
# with the new one, which has the same file name there
cert-sync --user "$certs/cert.pem" >/dev/null
cert-sync --user "$certs/cert.pem" >/dev/null
cd "$stubs/incal"
python3 - "$certs" <<'PY'
import http.server, ssl, sys
server = http.server.ThreadingHTTPServer(("127.0.0.1", 443), http.server.SimpleHTTPRequestHandler)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(sys.argv[1] + "/cert.pem", sys.argv[1] + "/key.pem")
server.socket = context.wrap_socket(server.socket, server_side=True)
server.serve_forever()
PY
