#!/usr/bin/env bash
# Makes the stand-in login center's TLS certificate, made out to 127.0.0.1, in run/cert (once),
# and has Mono trust it for the current user.
set -euo pipefail
cd "$(dirname "$0")/../.."
dir=run/cert
if [ ! -f "$dir/login-center.pfx" ]; then
    mkdir -p "$dir"
    # The time in the subject keeps a new certificate's store entry apart from an older one's.
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/O=Stand-in login center $(date +%s%N)/CN=127.0.0.1" \
        -addext "subjectAltName=IP:127.0.0.1" -addext "basicConstraints=critical,CA:TRUE" \
        -addext "keyUsage=critical,digitalSignature,keyEncipherment,keyCertSign" -addext "extendedKeyUsage=serverAuth" \
        -keyout "$dir/login-center.key" -out "$dir/login-center.crt" 2>/dev/null
    # Mono reads PKCS#12 files with the older SHA1/3DES protection only.
    openssl pkcs12 -export -in "$dir/login-center.crt" -inkey "$dir/login-center.key" -out "$dir/login-center.pfx" \
        -passout pass:stand-in -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
fi
# cert-sync makes the user's store hold exactly the given list, so the list keeps what the store
# already trusts, less earlier stand-in certificates.
store="${XDG_CONFIG_HOME:-$HOME/.config}/.mono"
cp "$dir/login-center.crt" "$dir/trusted.pem"
for cert in "$store"/new-certs/Trust/* "$store"/certs/Trust/*; do
    [ -f "$cert" ] || continue
    pem=$(openssl x509 -in "$cert" 2>/dev/null || openssl x509 -inform DER -in "$cert" 2>/dev/null || true)
    if [ -n "$pem" ] && ! openssl x509 -noout -subject <<< "$pem" | grep -q "Stand-in login center"; then
        echo "$pem" >> "$dir/trusted.pem"
    fi
done
# A run that adds a certificate removes none; the second run drops the earlier stand-in ones.
cert-sync --user "$dir/trusted.pem" >/dev/null
cert-sync --user "$dir/trusted.pem" >/dev/null
