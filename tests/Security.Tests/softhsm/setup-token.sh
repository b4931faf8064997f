#!/bin/sh
# Makes a SoftHSM2 token for the smart-card tests.
#   setup-token.sh DIR LABEL SO_PIN USER_PIN [KEY_DER CERT_DER ID_HEX OBJ_LABEL]
# DIR/softhsm2.conf   : SoftHSM settings (tokens in DIR/tokens); point SOFTHSM2_CONF at it
# DIR/lib/lib<name>.so: links to SoftHSM's module under the card library names that the product's
#                       card types load (put DIR/lib on the library path)
# With KEY_DER (PKCS#8 private key) and CERT_DER (X.509), both are written to the token under
# ID_HEX/OBJ_LABEL; the tests make them with BouncyCastle.
set -e
DIR=$1; LABEL=$2; SO_PIN=$3; USER_PIN=$4; KEY=$5; CERT=$6; ID=$7; OBJ_LABEL=$8

MODULE=
for m in /usr/lib/softhsm/libsofthsm2.so /usr/lib/*/softhsm/libsofthsm2.so /usr/local/lib/softhsm/libsofthsm2.so; do
  if [ -f "$m" ]; then MODULE=$m; break; fi
done
[ -n "$MODULE" ] || { echo "SoftHSM2 module not found (apt-get install softhsm2)" >&2; exit 2; }

mkdir -p "$DIR/tokens" "$DIR/lib"
cat > "$DIR/softhsm2.conf" <<CONF
directories.tokendir = $DIR/tokens
objectstore.backend = file
log.level = ERROR
slots.removable = false
CONF
export SOFTHSM2_CONF="$DIR/softhsm2.conf"

# Library names of the card types the tests use (see CardType): each becomes a link to SoftHSM.
for name in $(cat "$(dirname "$0")/libnames.txt"); do
  ln -sf "$MODULE" "$DIR/lib/lib$name.so"
done

softhsm2-util --init-token --free --label "$LABEL" --so-pin "$SO_PIN" --pin "$USER_PIN" >/dev/null

if [ -n "$KEY" ]; then
  pkcs11-tool --module "$MODULE" --token-label "$LABEL" --login --pin "$USER_PIN" \
    --write-object "$KEY" --type privkey --id "$ID" --label "$OBJ_LABEL" --usage-sign >/dev/null
  pkcs11-tool --module "$MODULE" --token-label "$LABEL" --login --pin "$USER_PIN" \
    --write-object "$CERT" --type cert --id "$ID" --label "$OBJ_LABEL" >/dev/null
fi
echo "$MODULE"
