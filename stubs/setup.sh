#!/usr/bin/env bash
# Sets up the stand-in for the marketplace's web sites and ad console, which can't be reached here
# (stubs/WebServer, an HTTP proxy on this machine that answers every request itself).
#   bash stubs/setup.sh cert                         CA + host certificate in stubs/.cert/ (once), CA trusted
#   bash stubs/setup.sh start PORT PAGES [DATA] [LOG]  builds if needed, starts the server, prints its pid
#   bash stubs/setup.sh ini FILE PORT                 writes the program's proxy ini pointing at it
#   bash stubs/setup.sh companion DATA                builds if needed, starts the companion stand-in
#                                                     (stubs/Companion, the session from DATA), prints its pid
set -e
here=$(cd "$(dirname "$0")" && pwd)
certdir=$here/.cert
exe=$here/WebServer/bin/out/WebServer.exe

# In a subshell: its cd must not move the caller, whose paths may be relative.
cert() (
  # Each checkout's CA has a subject of its own: Mono's store keeps one CA per subject name, so CAs named alike
  # (as they were once) shut each other out; such a CA is made anew.
  openssl x509 -noout -subject -in "$certdir/ca.crt" 2>/dev/null | grep -q 'stand-in CA$' && rm -rf "$certdir"
  if [ ! -f "$certdir/host.pfx" ]; then
    mkdir -p "$certdir" && cd "$certdir"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=WebServer stand-in CA $(openssl rand -hex 8)" \
      -keyout ca.key -out ca.crt 2>/dev/null
    openssl req -newkey rsa:2048 -nodes -subj "/CN=taobao.com" -keyout host.key -out host.csr 2>/dev/null
    printf 'subjectAltName=DNS:taobao.com,DNS:*.taobao.com,DNS:*.simba.taobao.com,DNS:tmall.com,DNS:*.tmall.com,DNS:ip.cn,DNS:*.ip.cn,DNS:localhost\nextendedKeyUsage=serverAuth\n' > host.ext
    openssl x509 -req -in host.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 -extfile host.ext -out host.crt 2>/dev/null
    # Legacy PKCS#12 algorithms: Mono's btls can't read OpenSSL 3's default.
    openssl pkcs12 -export -out host.pfx -inkey host.key -in host.crt -passout pass:x \
      -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
  fi
  # Trusted under a name of its own, checked on every start: other checkouts on this machine trust CAs of
  # their own, and a shared name would let each replace the others'.
  trust=/usr/local/share/ca-certificates/webserver-stand-in-ca-$(openssl x509 -noout -fingerprint -sha1 -in "$certdir/ca.crt" | tr -d : | cut -d= -f2 | cut -c1-16).crt
  [ -f "$trust" ] && return 0
  cp "$certdir/ca.crt" "$trust"
  # Mono's own store follows: ca-certificates-mono's hook runs cert-sync on update-ca-certificates.
  update-ca-certificates >/dev/null
)

case "$1" in
  cert) cert ;;
  start)
    port=$2 pages=$3 data=$4 log=$5
    cert
    [ -f "$exe" ] || dotnet build "$here/WebServer/WebServer.csproj" -c Release -o "$(dirname "$exe")" >&2
    args=(--port "$port" --pages "$pages" --cert "$certdir/host.pfx")
    [ -n "$data" ] && args+=(--data "$data")
    [ -n "$log" ] && args+=(--log "$log")
    nohup mono "$exe" "${args[@]}" >/dev/null 2>"${TMPDIR:-/tmp}/webserver-$port.err" &
    pid=$!
    for i in $(seq 100); do
      (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && { echo $pid; exit 0; }
      kill -0 $pid 2>/dev/null || break
      sleep 0.1
    done
    echo "WebServer did not start on port $port:" >&2; cat "${TMPDIR:-/tmp}/webserver-$port.err" >&2; exit 1 ;;
  ini) printf '[Network]\nProxyIP=127.0.0.1\nProxyPort=%s\n' "$3" > "$2" ;;
  companion)
    cexe=$here/Companion/bin/out/Companion.exe out=${TMPDIR:-/tmp}/companion.out
    [ -f "$cexe" ] || dotnet build "$here/Companion/Companion.csproj" -c Release -o "$(dirname "$cexe")" >&2
    nohup mono "$cexe" "$2" >"$out" 2>"${TMPDIR:-/tmp}/companion.err" &
    pid=$!
    for i in $(seq 100); do
      grep -q serving "$out" 2>/dev/null && { echo $pid; exit 0; }
      kill -0 $pid 2>/dev/null || break
      sleep 0.1
    done
    echo "Companion did not start:" >&2; cat "${TMPDIR:-/tmp}/companion.err" >&2; exit 1 ;;
  *) sed -n 4,8p "$0" >&2; exit 2 ;;
esac
