/*
 * Holds the four fields of a password-based recipient entry and converts them to and from
 * BER-encoded ASN.1 as a SEQUENCE of an INTEGER version, an optional [0]-tagged key derivation
 * algorithm, a key encryption algorithm and an OCTET STRING encrypted key. decode reads the fields
 * in that order from an Asn1BerDecodeBuffer, throwing on a missing required field or a misplaced
 * repeat. encode writes the fields last to first into an Asn1BerEncodeBuffer and sums their byte
 * counts. print dumps the fields as an indented tree. decode, encode and print all take field
 * labels from the static elementNames array, which the type initializer fills by running
 * Unscramble on each entry.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[global::System.Serializable]
    public class PasswordRecipientInfo : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		/// <summary>
		/// Public fields that stay null until set; encode requires version, keyEncryptionAlgorithm
		/// and encryptedKey, while keyDerivationAlgorithm is optional and skipped when null.
		/// </summary>
		public global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion version;
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyDerivationAlgorithm;
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm;
		public global::com.garlabex.asn1j.runtime.Asn1OctetString encryptedKey;

		///** Creates an un-initialized instance of PasswordRecipientInfo */
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PasswordRecipientInfo()
		{
			// init sets all four fields to null, so a fresh instance reports every field as absent
			// until decode or the caller fills it.
			this.init();
		}

		///** Creates an instance of PasswordRecipientInfo using the specified initial values */
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PasswordRecipientInfo(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion version_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyDerivationAlgorithm_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm_, global::com.garlabex.asn1j.runtime.Asn1OctetString encryptedKey_)
		{
			this.version = version_;
			this.keyDerivationAlgorithm = keyDerivationAlgorithm_;
			this.keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
			this.encryptedKey = encryptedKey_;
		}

		///** Creates an instance of PasswordRecipientInfo using the specified initial values */
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PasswordRecipientInfo(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion version_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm_, global::com.garlabex.asn1j.runtime.Asn1OctetString encryptedKey_)
		{
			// keyDerivationAlgorithm is left null here, so encode writes no [0] element for an
			// instance built this way.
			this.version = version_;
			this.keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
			this.encryptedKey = encryptedKey_;
		}

		///** Creates an instance of PasswordRecipientInfo using the specified initial values */
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PasswordRecipientInfo(long version_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyDerivationAlgorithm_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm_, byte[] encryptedKey_)
		{
			// Wraps the raw long and byte array in their ASN.1 runtime types, so callers need not
			// build CMSVersion or Asn1OctetString themselves.
			this.version = new global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion(version_);
			this.keyDerivationAlgorithm = keyDerivationAlgorithm_;
			this.keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
			this.encryptedKey = new global::com.garlabex.asn1j.runtime.Asn1OctetString(encryptedKey_);
		}

		///** Creates an instance of PasswordRecipientInfo using the specified initial values */
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PasswordRecipientInfo(long version_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm_, byte[] encryptedKey_)
		{
			this.version = new global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion(version_);
			this.keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
			this.encryptedKey = new global::com.garlabex.asn1j.runtime.Asn1OctetString(encryptedKey_);
		}

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag consumes the outer SEQUENCE tag and returns its content
			// length; otherwise the caller has already read the tag and passes the length in
			// implicitLength.
			int tlvByteCount = @explicit ? matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength;
            // Resetting here stops a reused instance from keeping values from an earlier decode;
            // for example, an absent optional keyDerivationAlgorithm ends up null rather than
            // stale.
            this.init();
			// The context limits element matching to the tlvByteCount bytes of this SEQUENCE, and
			// expired() later reports whether those bytes are used up.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, tlvByteCount);
			global::com.garlabex.asn1j.runtime.IntHolder elemLen = new global::com.garlabex.asn1j.runtime.IntHolder();

			// Class 0 (universal), form 0 (primitive), tag 2 is the BER INTEGER tag, so the
			// version must come first.
			if (context.matchElemTag((short)(0), (short)(0), 2, elemLen, false))
			{
				this.version = new global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion();
				((global::com.garlabex.asn1j.runtime.Asn1Integer)this.version).decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, PasswordRecipientInfo.elementNames[2]);
			}

			// Class 128 (context-specific), form 32 (constructed), tag 0 is [0]; unlike the other
			// three fields, a miss here throws nothing and the field stays null.
			if (context.matchElemTag((short)(128), (short)(32), 0, elemLen, true))
			{
				this.keyDerivationAlgorithm = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				// Decoded with explicit false because the [0] tag stands in for the
				// AlgorithmIdentifier's own SEQUENCE tag, which is already consumed along with its
				// length.
				this.keyDerivationAlgorithm.decode(buffer, false, elemLen.value);
				// For this length value the element's content is followed by an end-of-contents
				// tag, which must be read before the next field.
				if (elemLen.value == -9999)
				{
					matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.EOC);
				}
			}

			// Universal constructed tag 16 is SEQUENCE, the normal encoding of an
			// AlgorithmIdentifier.
			if (context.matchElemTag((short)(0), (short)(32), 16, elemLen, false))
			{
				this.keyEncryptionAlgorithm = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				this.keyEncryptionAlgorithm.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, PasswordRecipientInfo.elementNames[0]);
			}

			// Universal primitive tag 4 is OCTET STRING.
			if (context.matchElemTag((short)(0), (short)(0), 4, elemLen, false))
			{
				this.encryptedKey = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				this.encryptedKey.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, PasswordRecipientInfo.elementNames[1]);
			}

			// If bytes remain and the next tag matches one of the four field tags, a field is
			// repeated or out of order; other tags raise no error here.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals((short)(0), (short)(0), 2)
					|| nextTag.equals((short)(128), (short)(32), 0)
					|| nextTag.equals((short)(0), (short)(32), 16)
					|| nextTag.equals((short)(0), (short)(0), 4))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}

			// The outer SEQUENCE used this length value, so its end-of-contents tag must also be
			// consumed.
			if (@explicit && tlvByteCount == -9999)
			{
				matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.EOC);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are encoded from last to first, with the SEQUENCE header written only after
			// them, because each header needs the byte count of content it covers; tlvByteCount
			// totals every part.
			int tlvByteCount = 0;
            int tlvByteCount2;
            if (this.encryptedKey != null)
            {
                tlvByteCount2 = this.encryptedKey.encode(buffer, true);
                tlvByteCount += tlvByteCount2;
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(PasswordRecipientInfo.elementNames[1]);
            }
            if (this.keyEncryptionAlgorithm != null)
            {
                tlvByteCount2 = this.keyEncryptionAlgorithm.encode(buffer, true);
                tlvByteCount += tlvByteCount2;
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(PasswordRecipientInfo.elementNames[0]);
            }
            if (this.keyDerivationAlgorithm != null)
            {
                   // The content is encoded without its own SEQUENCE tag and then wrapped in a [0]
                   // constructed header; with 12 content bytes, a one-byte tag and one-byte
                   // short-form length add 2, giving 14.
                   tlvByteCount2 = this.keyDerivationAlgorithm.encode(buffer, false);
                   tlvByteCount2 += buffer.encodeTagAndLength((short)128, (short)32, 0, tlvByteCount2);
                   tlvByteCount += tlvByteCount2;
            }
            if (this.version != null)
            {
                tlvByteCount2 = ((global::com.garlabex.asn1j.runtime.Asn1Integer)this.version).encode(buffer, true);
                tlvByteCount += tlvByteCount2;
            }
            else
            {
                  throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(PasswordRecipientInfo.elementNames[2]);
            }
            // With explicit false the caller must write its own tag and length, using the returned
            // count.
            if (@explicit)
            {
                tlvByteCount += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, tlvByteCount);
            }
            return tlvByteCount;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
            // Prints the variable name plus elementNames[3] at the current level, then each
            // non-null field one level deeper, then a closing brace at the original level; with
            // _level 0, fields appear at level 1.
            this.indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(PasswordRecipientInfo.elementNames[3]).toString());
			if (this.version != null)
			{
				this.version.print(_out, PasswordRecipientInfo.elementNames[2], _level + 1);
			}
			if (this.keyDerivationAlgorithm != null)
			{
				this.keyDerivationAlgorithm.print(_out, PasswordRecipientInfo.elementNames[4], _level + 1);
			}
			if (this.keyEncryptionAlgorithm != null)
			{
				this.keyEncryptionAlgorithm.print(_out, PasswordRecipientInfo.elementNames[0], _level + 1);
			}
			if (this.encryptedKey != null)
			{
				this.encryptedKey.print(_out, PasswordRecipientInfo.elementNames[1], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

        static PasswordRecipientInfo()
        {
            // Indexes used elsewhere: 0 labels keyEncryptionAlgorithm, 1 encryptedKey, 2 version,
            // 4 keyDerivationAlgorithm, and 3 is appended after the variable name in print.
            PasswordRecipientInfo.elementNames = new string[]
            {
                PasswordRecipientInfo.Unscramble("fkM\u0002$n|M7>daZ\u0006&jaF.>ec"),
                PasswordRecipientInfo.Unscramble("h`W53}zQ#\u0001hw"),
                PasswordRecipientInfo.Unscramble("{kF4#b`"),
                PasswordRecipientInfo.Unscramble("-u"),
                PasswordRecipientInfo.Unscramble("fkM\u0003/\u007FgB&>daZ\u0006&jaF.>ec")
            };
            // Runs once during type initialization, before any instance is created or static
            // member is used, handing CmsConstants.ConstantBytes to the runtime base type.
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CmsConstants.ConstantBytes);
        }

        /// <summary>
        /// XORs each character with a mask chosen by its index modulo 5, cycling 13, 14, 52, 71,
        /// 74; index 6 gives 6 % 5 = 1 and mask 14. Running it twice returns the input because XOR
        /// with the same mask cancels.
        /// </summary>
        private static string Unscramble(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 13;
                        break;
                    case 1:
                        mask = 14;
                        break;
                    case 2:
                        mask = 52;
                        break;
                    case 3:
                        mask = 71;
                        break;
                    default:
                        mask = 74;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            // Interning makes equal results share one string instance.
            return string.Intern(new string(chars));
        }

		/// <summary>
		/// Deserialization constructor that leaves field restoration to the base type's
		/// constructor.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
        protected PasswordRecipientInfo(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e)
            : base(d, e)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Reserved()
        {
        }

        private const long serialVersionUID = 55L;

        /// <summary>
        /// Called by the no-argument constructor and at the start of each decode; an override
        /// changes both paths.
        /// </summary>
        public virtual void init()
        {
            this.version = null;
            this.keyDerivationAlgorithm = null;
            this.keyEncryptionAlgorithm = null;
            this.encryptedKey = null;
        }

        /// <summary>
        /// Static and set once in the type initializer, so every instance shares the same labels.
        /// </summary>
        private static global::System.String[] elementNames;
    }
}
