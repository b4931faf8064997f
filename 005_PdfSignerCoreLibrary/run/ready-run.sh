#!/bin/sh
# Readies a run of 005's PdfSignerCoreLibrary.exe and the PAdES sample PadesSample.exe:
#   ready-run.sh RUNDIR [BINDIR]      (BINDIR: the built programs, default ../bin/Debug/net48)
# - a test CA, a TSA and the signer's key and certificate (openssl; serial 3230512384 as the programs name it,
#   CRL, OCSP and CA-certificate addresses on the stand-in server),
# - the stand-in TSA/OCSP/CRL server (stubs/pkiserver) on a free 127.0.0.1 port, in the background (pid in RUNDIR/server.pid),
# - the SoftHSM2 token as the SAFENET card (its library name linked to SoftHSM's module), user PIN YOUR_PIN
#   (005's PIN), holding the signer's key and certificate,
# - RUNDIR/env to source: SOFTHSM2_CONF, LD_LIBRARY_PATH, RALDEVIA_TSA_URL, MONO_IOMAP,
# - RUNDIR/work, the folder to start the programs from: 005's testdata and config (the sample maps its paths under
#   its working directory).
# No licence file is made: both programs stop at the licence load (see the README).
set -e
RUN=$(mkdir -p "$1" && cd "$1" && pwd)
HERE=$(cd "$(dirname "$0")" && pwd)
BIN=$(cd "${2:-$HERE/../bin/Debug/net48}" && pwd)
PKI=$RUN/pki
mkdir -p "$PKI" "$RUN/work"

cd "$PKI"
openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.pem -out ca.pem.crt -days 365 -subj "/C=TR/O=Test/CN=Test CA" \
  -addext "basicConstraints=critical,CA:true" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
openssl x509 -in ca.pem.crt -outform DER -out ca.crt
openssl pkcs8 -topk8 -nocrypt -in ca.pem -outform DER -out ca.key
openssl req -newkey rsa:2048 -nodes -keyout tsa.pem -out tsa.csr -subj "/C=TR/O=Test/CN=Test TSA" 2>/dev/null
printf 'extendedKeyUsage=critical,timeStamping\n' > tsa.ext
openssl x509 -req -in tsa.csr -CA ca.pem.crt -CAkey ca.pem -set_serial 2 -days 365 -extfile tsa.ext -outform DER -out tsa.crt 2>/dev/null
openssl pkcs8 -topk8 -nocrypt -in tsa.pem -outform DER -out tsa.key

mcs -nologo -out:"$PKI/pkihost.exe" -r:"$BIN/tr.dll" -r:"$BIN/BouncyCastle.Cryptography.dll" "$HERE/PkiHost.cs"
cp "$BIN/tr.dll" "$BIN/BouncyCastle.Cryptography.dll" "$PKI/"
rm -f server-url
mono "$PKI/pkihost.exe" "$PKI" > server.log 2>&1 &
echo $! > "$RUN/server.pid"
while [ ! -s server-url ]; do sleep 1; done
URL=$(cat server-url)

openssl req -newkey rsa:2048 -nodes -keyout signer.pem -out signer.csr -subj "/C=TR/O=Test/serialNumber=12345678901/CN=Test Signer" 2>/dev/null
cat > signer.ext <<EXT
keyUsage=critical,digitalSignature,nonRepudiation
crlDistributionPoints=URI:${URL}crl/ca.crl
authorityInfoAccess=OCSP;URI:${URL}ocsp,caIssuers;URI:${URL}cert/ca.crt
EXT
openssl x509 -req -in signer.csr -CA ca.pem.crt -CAkey ca.pem -set_serial 3230512384 -days 365 -extfile signer.ext -outform DER -out signer.crt 2>/dev/null
openssl pkcs8 -topk8 -nocrypt -in signer.pem -outform DER -out signer.key

sh "$HERE/../../tests/Security.Tests/softhsm/setup-token.sh" "$RUN/token" SAFENET 87654321 YOUR_PIN signer.key signer.crt 01 sign >/dev/null

cp -r "$HERE/../testdata" "$HERE/../config" "$RUN/work/"
cat > "$RUN/env" <<ENV
export SOFTHSM2_CONF="$RUN/token/softhsm2.conf"
export LD_LIBRARY_PATH="$RUN/token/lib"
export RALDEVIA_TSA_URL="${URL}tsa"
export MONO_IOMAP=all
ENV
echo "server: $URL (pid $(cat "$RUN/server.pid")); settings: . $RUN/env; start the programs from $RUN/work"
