/*
 * Describes one database status provider. Its credentials, view name, signature-check flag, HMAC
 * key, extra properties and version flag are stored as strings in the base map. Before the element
 * is written out, wrapSensitiveData can replace the HMAC key, and optionally the user name and
 * password, with Base64 ciphertext from the given cipher. isMultiple is true, so each instance
 * becomes its own DbProviderTag element.
 */
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
    public class DbProviderConfigElement : AbstractConfigElement, IStatusProviderConfigElement, ISensitiveConfigElement
    {
        /// <summary>
        /// Character set used to turn each sensitive value into bytes before encryption; Decode
        /// produces it at type initialization.
        /// </summary>
        private static readonly string CharsetName = Decode("}M{(<");

        public static void EnsureInitialized()
        {
        }

        /// <summary>
        /// Leaves shouldWrapUserNamePassword false, so only the HMAC key would be wrapped.
        /// </summary>
        public DbProviderConfigElement()
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.UserNameTag, OcspConfigTags.PasswordTag, OcspConfigTags.ViewNameTag, OcspConfigTags.SignCheckTag, OcspConfigTags.HmacTag, OcspConfigTags.DbPropertiesTag, OcspConfigTags.IsRaldevia20Tag };
        }

        public DbProviderConfigElement(string username, string password, string viewName, bool ocspSignCheck, string hmacKey, string dbProperties, bool isRaldevia20, bool wrapUserNamePassword)
        {
            elementNames = new OcspConfigTags[] { OcspConfigTags.UserNameTag, OcspConfigTags.PasswordTag, OcspConfigTags.ViewNameTag, OcspConfigTags.SignCheckTag, OcspConfigTags.HmacTag, OcspConfigTags.DbPropertiesTag, OcspConfigTags.IsRaldevia20Tag };
            map.put(OcspConfigTags.UserNameTag, username);
            map.put(OcspConfigTags.PasswordTag, password);
            map.put(OcspConfigTags.ViewNameTag, viewName);
            // Booleans are stored as the text "true" or "false" and read back with
            // Boolean.parseBoolean.
            map.put(OcspConfigTags.SignCheckTag, java.lang.Boolean.toString(ocspSignCheck));
            map.put(OcspConfigTags.HmacTag, hmacKey);
            map.put(OcspConfigTags.DbPropertiesTag, dbProperties);
            map.put(OcspConfigTags.IsRaldevia20Tag, java.lang.Boolean.toString(isRaldevia20));
            shouldWrapUserNamePassword = wrapUserNamePassword;
        }

        public virtual string getUserName()
        {
            return map.get(OcspConfigTags.UserNameTag) as string;
        }

        public virtual string getPassword()
        {
            return map.get(OcspConfigTags.PasswordTag) as string;
        }

        public virtual string getViewName()
        {
            return map.get(OcspConfigTags.ViewNameTag) as string;
        }

        public virtual string getHmacKey()
        {
            return map.get(OcspConfigTags.HmacTag) as string;
        }

        /// <summary>
        /// Boolean.parseBoolean yields true only for "true" in any letter case; a missing or other
        /// value reads as false.
        /// </summary>
        public virtual bool ocspSignCheck()
        {
            return java.lang.Boolean.parseBoolean(map.get(OcspConfigTags.SignCheckTag) as string);
        }

        /// <summary>
        /// Changes the map in place and is not idempotent: a second call would encrypt the already
        /// Base64-encoded ciphertext again. After it runs, getUserName, getPassword and getHmacKey
        /// return ciphertext rather than the plain values.
        /// </summary>
        public virtual void wrapSensitiveData(BufferedCipher cipher)
        {
            if (shouldWrapUserNamePassword)
            {
                wrapValue(cipher, OcspConfigTags.UserNameTag);
                wrapValue(cipher, OcspConfigTags.PasswordTag);
            }
            wrapValue(cipher, OcspConfigTags.HmacTag);
        }

        private void wrapValue(BufferedCipher cipher, OcspConfigTags tag)
        {
            string value = map.get(tag) as string;
            // Null and whitespace-only values are left as they are, so an unset field stays unset
            // instead of becoming ciphertext.
            if (value == null || java.lang.String.instancehelper_trim(value).Equals(""))
            {
                return;
            }
            // Resetting before each value makes every encryption start from a fresh cipher state,
            // independent of the value wrapped before it.
            cipher.reset();
            value = Base64.encode(cipher.doFinal(java.lang.String.instancehelper_getBytes(value, CharsetName)));
            map.put(tag, value);
        }

        public virtual bool isWrapUserNamePassword()
        {
            return shouldWrapUserNamePassword;
        }

        public override OcspConfigTags getRootTag()
        {
            return OcspConfigTags.DbProviderTag;
        }

        public override OcspConfigTags[] getElementNames()
        {
            return elementNames;
        }

        public override bool isMultiple()
        {
            return true;
        }

        public virtual bool isRaldevia20()
        {
            return java.lang.Boolean.parseBoolean(map.get(OcspConfigTags.IsRaldevia20Tag) as string);
        }

        public virtual string getDbProperties()
        {
            return map.get(OcspConfigTags.DbPropertiesTag) as string;
        }

        /// <summary>
        /// Uses the same per-index XOR scheme with its own five keys: the key for index i is picked
        /// by i modulo 5, and the result is interned.
        /// </summary>
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 40;
                        break;
                    case 1:
                        key = 25;
                        break;
                    case 2:
                        key = 61;
                        break;
                    case 3:
                        key = 5;
                        break;
                    default:
                        key = 4;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        private bool shouldWrapUserNamePassword;

        private OcspConfigTags[] elementNames;
    }
}
