/*
 * Models an RSA private key as a nine-field ASN.1 SEQUENCE of integers and converts it to and from
 * BER. decode reads the fields in a fixed order from version to coefficient. encode checks and
 * writes them in the reverse order, then prefixes the SEQUENCE header. print dumps the non-null
 * fields as an indented tree. All three share the static Labels array, built once in the static
 * constructor through Unmask, which supplies the field names used in exceptions and printed
 * output.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8
{
    [Serializable]
    public class RSAPrivateKey : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Every field is public and required: encode throws on the first null it meets, and decode
        /// either fills all nine or throws.
        /// </summary>
        public tr.gov.galrebex.renvevik.raldevia.asn.x509.Version version;

        public global::com.garlabex.asn1j.runtime.Asn1BigInteger modulus;

        public global::com.garlabex.asn1j.runtime.Asn1BigInteger publicExponent;

        public global::com.garlabex.asn1j.runtime.Asn1BigInteger privateExponent;

        public global::com.garlabex.asn1j.runtime.Asn1BigInteger prime1;

        public global::com.garlabex.asn1j.runtime.Asn1BigInteger prime2;

        public global::com.garlabex.asn1j.runtime.Asn1BigInteger exponent1;

        public global::com.garlabex.asn1j.runtime.Asn1BigInteger exponent2;

        public global::com.garlabex.asn1j.runtime.Asn1BigInteger coefficient;

        /// <summary>
        /// Field names for exceptions and printing; a field uses the same index in decode, encode
        /// and print, for example version always uses index 3 and modulus index 6.
        /// </summary>
        private static string[] Labels;

        /// <summary>
        /// Clears all nine fields, so after a failed decode only the fields read before the failure
        /// are set.
        /// </summary>
        public virtual void Reset()
        {
            version = null;
            modulus = null;
            publicExponent = null;
            privateExponent = null;
            prime1 = null;
            prime2 = null;
            exponent1 = null;
            exponent2 = null;
            coefficient = null;
        }

        /// <summary>
        /// Leaves every field null, so the object must be filled or decoded before encode, which
        /// would otherwise throw on coefficient first.
        /// </summary>
        public RSAPrivateKey()
        {
            Reset();
        }

        public RSAPrivateKey(
            tr.gov.galrebex.renvevik.raldevia.asn.x509.Version version_,
            global::com.garlabex.asn1j.runtime.Asn1BigInteger modulus_,
            global::com.garlabex.asn1j.runtime.Asn1BigInteger publicExponent_,
            global::com.garlabex.asn1j.runtime.Asn1BigInteger privateExponent_,
            global::com.garlabex.asn1j.runtime.Asn1BigInteger prime1_,
            global::com.garlabex.asn1j.runtime.Asn1BigInteger prime2_,
            global::com.garlabex.asn1j.runtime.Asn1BigInteger exponent1_,
            global::com.garlabex.asn1j.runtime.Asn1BigInteger exponent2_,
            global::com.garlabex.asn1j.runtime.Asn1BigInteger coefficient_)
        {
            version = version_;
            modulus = modulus_;
            publicExponent = publicExponent_;
            privateExponent = privateExponent_;
            prime1 = prime1_;
            prime2 = prime2_;
            exponent1 = exponent1_;
            exponent2 = exponent2_;
            coefficient = coefficient_;
        }

        /// <summary>
        /// Same as the constructor above, except that the version is given as a plain number and
        /// wrapped in a new Version here.
        /// </summary>
        public RSAPrivateKey(long version_, global::com.garlabex.asn1j.runtime.Asn1BigInteger modulus_, global::com.garlabex.asn1j.runtime.Asn1BigInteger publicExponent_, global::com.garlabex.asn1j.runtime.Asn1BigInteger privateExponent_, global::com.garlabex.asn1j.runtime.Asn1BigInteger prime1_, global::com.garlabex.asn1j.runtime.Asn1BigInteger prime2_, global::com.garlabex.asn1j.runtime.Asn1BigInteger exponent1_, global::com.garlabex.asn1j.runtime.Asn1BigInteger exponent2_, global::com.garlabex.asn1j.runtime.Asn1BigInteger coefficient_)
        {
            version = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Version(version_);
            modulus = modulus_;
            publicExponent = publicExponent_;
            privateExponent = privateExponent_;
            prime1 = prime1_;
            prime2 = prime2_;
            exponent1 = exponent1_;
            exponent2 = exponent2_;
            coefficient = coefficient_;
        }

        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit set, the outer SEQUENCE tag is matched here and its length is used;
            // otherwise the caller has already consumed the tag and passes the content length in
            // implicitLength.
            int length = @explicit
                ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_SEQ)
                : implicitLength;
            // Clearing first means values from an earlier decode never survive into this one.
            Reset();
            // The context bounds the element scan to the SEQUENCE content, so matchElemTag fails
            // at its end instead of reading past it.
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            global::com.garlabex.asn1j.runtime.IntHolder lenHolder = new global::com.garlabex.asn1j.runtime.IntHolder();

            // Tag (0, 0, 2) is the universal primitive INTEGER. Every field, version included,
            // must carry it in this exact order, and a missing or different tag throws with that
            // field's label.
            if (!context.matchElemTag(0, 0, 2, lenHolder, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[3]);
            }
            version = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Version();
            version.decode(buffer, true, lenHolder.value);

            if (!context.matchElemTag(0, 0, 2, lenHolder, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[6]);
            }
            modulus = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
            modulus.decode(buffer, true, lenHolder.value);

            if (!context.matchElemTag(0, 0, 2, lenHolder, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[8]);
            }
            publicExponent = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
            publicExponent.decode(buffer, true, lenHolder.value);

            if (!context.matchElemTag(0, 0, 2, lenHolder, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[7]);
            }
            privateExponent = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
            privateExponent.decode(buffer, true, lenHolder.value);

            if (!context.matchElemTag(0, 0, 2, lenHolder, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[5]);
            }
            prime1 = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
            prime1.decode(buffer, true, lenHolder.value);

            if (!context.matchElemTag(0, 0, 2, lenHolder, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[4]);
            }
            prime2 = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
            prime2.decode(buffer, true, lenHolder.value);

            if (!context.matchElemTag(0, 0, 2, lenHolder, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[1]);
            }
            exponent1 = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
            exponent1.decode(buffer, true, lenHolder.value);

            if (!context.matchElemTag(0, 0, 2, lenHolder, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[0]);
            }
            exponent2 = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
            exponent2.decode(buffer, true, lenHolder.value);

            if (!context.matchElemTag(0, 0, 2, lenHolder, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[2]);
            }
            coefficient = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
            coefficient.decode(buffer, true, lenHolder.value);

            // Leftover content is rejected only when it begins with another INTEGER, reported as
            // an ordering error; trailing elements with any other tag raise no error here.
            if (!context.expired())
            {
                global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
                if (tag.equals(0, 0, 2))
                {
                    throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }
        }

        /// <summary>
        /// Returns the number of bytes written, summing the counts each field's encode returns plus
        /// the header when one is added.
        /// </summary>
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int result = 0;

            // Fields go in from coefficient back to version, and the SEQUENCE header is added last
            // using the total. This relies on the buffer growing toward its front, so the finished
            // bytes read version first, as decode expects.
            if (coefficient == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[2]);
            }
            result += coefficient.encode(buffer, true);

            if (exponent2 == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[0]);
            }
            result += exponent2.encode(buffer, true);

            if (exponent1 == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[1]);
            }
            result += exponent1.encode(buffer, true);

            if (prime2 == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[4]);
            }
            result += prime2.encode(buffer, true);

            if (prime1 == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[5]);
            }
            result += prime1.encode(buffer, true);

            if (privateExponent == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[7]);
            }
            result += privateExponent.encode(buffer, true);

            if (publicExponent == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[8]);
            }
            result += publicExponent.encode(buffer, true);

            if (modulus == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[6]);
            }
            result += modulus.encode(buffer, true);

            if (version == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[3]);
            }
            result += version.encode(buffer, true);

            // Only with explicit set is the SEQUENCE tag and length written. For example, fields
            // totalling 300 bytes get a header describing 300 content bytes, and the returned
            // count includes that header too. Without it the caller is expected to add its own
            // tag.
            if (@explicit)
            {
                result += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_SEQ, result);
            }
            return result;
        }

        /// <summary>
        /// Prints the variable name with an opening label line, then each set field one level
        /// deeper, and finally a closing brace at the original level.
        /// </summary>
        public override void print(java.io.PrintStream @out, string varName, int level)
        {
            this.indent(@out, level);
            @out.println(varName + Labels[9]);
            // Null fields are skipped silently here, unlike encode, so a partly filled key can
            // still be printed.
            if (version != null)
            {
                version.print(@out, Labels[3], level + 1);
            }
            if (modulus != null)
            {
                modulus.print(@out, Labels[6], level + 1);
            }
            if (publicExponent != null)
            {
                publicExponent.print(@out, Labels[8], level + 1);
            }
            if (privateExponent != null)
            {
                privateExponent.print(@out, Labels[7], level + 1);
            }
            if (prime1 != null)
            {
                prime1.print(@out, Labels[5], level + 1);
            }
            if (prime2 != null)
            {
                prime2.print(@out, Labels[4], level + 1);
            }
            if (exponent1 != null)
            {
                exponent1.print(@out, Labels[1], level + 1);
            }
            if (exponent2 != null)
            {
                exponent2.print(@out, Labels[0], level + 1);
            }
            if (coefficient != null)
            {
                coefficient.print(@out, Labels[2], level + 1);
            }
            this.indent(@out, level);
            @out.println("}");
        }

        /// <summary>
        /// Runs once before first use of the type, so Labels is ready before any decode, encode or
        /// print can index it.
        /// </summary>
        static RSAPrivateKey()
        {
            Labels = new string[]
            {
                Unmask(""),
                Unmask(""),
                Unmask(""),
                Unmask("Z%\u0012O\u0017C."),
                Unmask("\\2\tQ\u001B\u001E"),
                Unmask("\\2\tQ\u001B\u001D"),
                Unmask("A/\u0004I\u0012Y3"),
                Unmask("\\2\tJ\u001FX%%D\u000EC.\u0005R\n"),
                Unmask(""),
                Unmask("\u000C;"),
            };
            // Hands the shared byte table to the runtime's setKey during type initialisation,
            // before any instance is created.
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(Pkcs1Pkcs8Table.Bytes);
        }

        /// <summary>
        /// Restores a label by XOR-ing each character with a key chosen by its position and returns
        /// the interned result.
        /// </summary>
        private static string Unmask(string value)
        {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                // The keys repeat every five characters; for a seven-character input, positions 0
                // to 6 use 44, 64, 96, 60, 126, 44 and 64.
                switch (i % 5)
                {
                    case 0:
                        key = 44;
                        break;
                    case 1:
                        key = 64;
                        break;
                    case 2:
                        key = 96;
                        break;
                    case 3:
                        key = 60;
                        break;
                    default:
                        key = 126;
                        break;
                }
                // XOR with the same key is its own inverse, so the same routine both produces and
                // reverses the stored form.
                chars[i] = (char)(chars[i] ^ key);
            }
            // Interning makes equal labels share one string instance.
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Deserialization constructor; it forwards to the base type and sets no fields of its own.
        /// </summary>
        protected RSAPrivateKey(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e)
            : base(d, e)
        {
        }
    }
}
