#!/usr/bin/env bash
# Makes the stand-in CMS's certificate for localhost (and 127.0.0.1) in the folder given, and
# bundle.pem: the system's trusted certificates plus this one. A process trusts the stand-in as a
# device trusts an installed certificate when SSL_CERT_FILE points at bundle.pem.
set -euo pipefail
dir=${1:-.cert}
mkdir -p "$dir"
openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/CN=localhost" \
  -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" -keyout "$dir/localhost.key" -out "$dir/localhost.pem" 2>/dev/null
cat /etc/ssl/certs/ca-certificates.crt "$dir/localhost.pem" > "$dir/bundle.pem"
echo "$(cd "$dir" && pwd)/bundle.pem"
