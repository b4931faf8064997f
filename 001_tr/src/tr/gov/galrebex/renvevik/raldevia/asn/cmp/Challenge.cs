/*
 * Models an ASN.1 SEQUENCE with an optional algorithm identifier (owf) and two required octet
 * strings (witness and challenge), and converts it to and from BER. The decode method clears the
 * fields through init and then reads the elements in declared order, while encode writes them in
 * reverse order and adds the SEQUENCE header last. The static constructor fills fieldNames, which
 * the missing-field errors and print use for labels, and also passes a key to the runtime base
 * type.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[System.Serializable]
	public class Challenge : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier owf;

		public com.garlabex.asn1j.runtime.Asn1OctetString witness;

		public com.garlabex.asn1j.runtime.Asn1OctetString challenge;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] fieldNames;

		[global::System.Runtime.CompilerServices.SpecialName]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitStatics()
		{
		}

		/// <summary>
		/// Resets every field to null, so decode never keeps values from an earlier decode when an
		/// optional element is absent.
		/// </summary>
		public virtual void init()
		{
			this.owf = null;
			this.witness = null;
			this.challenge = null;
		}

		public Challenge() : base()
		{
			this.init();
		}

		public Challenge(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier owf_, com.garlabex.asn1j.runtime.Asn1OctetString witness_, com.garlabex.asn1j.runtime.Asn1OctetString challenge_) : base()
		{
			this.owf = owf_;
			this.witness = witness_;
			this.challenge = challenge_;
		}

		/// <summary>
		/// owf is left null here, so encode omits it from the output.
		/// </summary>
		public Challenge(com.garlabex.asn1j.runtime.Asn1OctetString witness_, com.garlabex.asn1j.runtime.Asn1OctetString challenge_) : base()
		{
			this.witness = witness_;
			this.challenge = challenge_;
		}

		/// <summary>
		/// The byte arrays are wrapped in octet strings at construction time.
		/// </summary>
		public Challenge(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier owf_, byte[] witness_, byte[] challenge_) : base()
		{
			this.owf = owf_;
			this.witness = new com.garlabex.asn1j.runtime.Asn1OctetString(witness_);
			this.challenge = new com.garlabex.asn1j.runtime.Asn1OctetString(challenge_);
		}

		public Challenge(byte[] witness_, byte[] challenge_) : base()
		{
			this.witness = new com.garlabex.asn1j.runtime.Asn1OctetString(witness_);
			this.challenge = new com.garlabex.asn1j.runtime.Asn1OctetString(challenge_);
		}

		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		/// <exception cref="java.io.IOException"></exception>
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With an explicit tag, matchTag reads the SEQUENCE tag and returns the content
			// length. Otherwise the caller supplies the length it already parsed.
			int length = @explicit ? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength;
			this.init();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			com.garlabex.asn1j.runtime.IntHolder intHolder = new com.garlabex.asn1j.runtime.IntHolder();
			// Tag (0, 32, 16) is a universal constructed SEQUENCE. owf is optional, so a mismatch
			// just skips to the witness.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.owf = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				this.owf.decode(buffer, true, intHolder.@value);
			}
			// Tag (0, 0, 4) is a universal primitive OCTET STRING. witness is required, so a
			// mismatch throws.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, fieldNames[0]);
			}
			this.witness = new com.garlabex.asn1j.runtime.Asn1OctetString();
			this.witness.decode(buffer, true, intHolder.@value);
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, fieldNames[1]);
			}
			this.challenge = new com.garlabex.asn1j.runtime.Asn1OctetString();
			this.challenge.decode(buffer, true, intHolder.@value);
			// If content remains and the next tag matches one of the fields above, that element is
			// out of sequence, so an order exception is thrown. Other trailing tags pass without
			// error.
			if (!asn1BerDecodeContext.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 4))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The buffer is filled from its end backward, so the last field is written first and
			// the SEQUENCE header comes after its contents. For example, with short-form lengths,
			// a 3-byte challenge takes 5 bytes and a 2-byte witness takes 4, giving 9 bytes with
			// no owf. The explicit header then adds 2 more, and 11 is returned.
			int i = 0;
			int i2;
			// Both required fields are checked only as they are reached, so a null challenge
			// throws before witness is examined.
			if (null == this.challenge)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(fieldNames[1]);
			}
			i2 = this.challenge.encode(buffer, true);
			i += i2;
			if (null == this.witness)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(fieldNames[0]);
			}
			i2 = this.witness.encode(buffer, true);
			i += i2;
			if (null != this.owf)
			{
				i2 = this.owf.encode(buffer, true);
				i += i2;
			}
			// Without explicit tagging, only the content length is returned, and the caller is
			// expected to write its own tag.
			if (@explicit)
			{
				i += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, i);
			}
			return i;
		}

		/// <summary>
		/// Prints a header line made from the variable name and fieldNames[3], then each non-null
		/// field one level deeper, and finally a closing brace at the original level.
		/// </summary>
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(fieldNames[3]).toString());
			if (null != this.owf)
			{
				this.owf.print(_out, fieldNames[2], _level + 1);
			}
			if (null != this.witness)
			{
				this.witness.print(_out, fieldNames[0], _level + 1);
			}
			if (null != this.challenge)
			{
				this.challenge.print(_out, fieldNames[1], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		[IKVM.Attributes.HideFromJava]
		protected Challenge(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e) : base(d, e)
		{
		}

		/// <summary>
		/// XORs each character with a key that cycles through five values by position, then interns
		/// the result so that equal labels share one string instance.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 9;
					break;
				case 1:
					key = 108;
					break;
				case 2:
					key = 87;
					break;
				case 3:
					key = 45;
					break;
				default:
					key = 39;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// fieldNames must be filled before decode, encode or print run, because all three index
		/// it.
		/// </summary>
		static Challenge()
		{
			string[] array = new string[4];
			array[0] = Unscramble("~\u0005#CBz\u001F");
			array[1] = Unscramble("j\u00046AKl\u00020H");
			array[2] = Unscramble("f\u001B1");
			array[3] = Unscramble(")\u0017");
			tr.gov.galrebex.renvevik.raldevia.asn.cmp.Challenge.fieldNames = array;
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(CmpKeyHolder.Key2);
		}
	}
}
