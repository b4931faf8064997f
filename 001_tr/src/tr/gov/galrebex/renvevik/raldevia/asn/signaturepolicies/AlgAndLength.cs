/*
 * Holds the three fields of an ASN.1 SEQUENCE (an object identifier, an optional integer and an
 * optional nested extensions value) and converts it to and from BER through the runtime's buffers.
 * decode reads the fields in declaration order after resetting them with init, and encode writes
 * them in the reverse order. print writes an indented, nested dump of the fields that are set. Its
 * label text comes from a static table that is built once when the class is first used.
 */
using System;
using System.Text;
using IKVM.Attributes;


namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class AlgAndLength : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		public com.garlabex.asn1j.runtime.Asn1ObjectIdentifier algID;
		public com.garlabex.asn1j.runtime.Asn1Integer minKeyLength;
		public SignPolExtensions signPolExtensions;
		private static readonly string[] Strings;

		/// <summary>
		/// Has an empty body, so calling it only triggers the static constructor if that has not
		/// run yet.
		/// </summary>
		public static void EnsureInitialized()
		{
		}
		
		public virtual void init()
		{
			algID = null;
			minKeyLength = null;
			signPolExtensions = null;
		}
		
		public AlgAndLength()
		{
			init();
		}
		
		public AlgAndLength(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier algID_, com.garlabex.asn1j.runtime.Asn1Integer minKeyLength_, SignPolExtensions signPolExtensions_)
		{
			algID = algID_;
			minKeyLength = minKeyLength_;
			signPolExtensions = signPolExtensions_;
		}
		
		/// <summary>
		/// Leaves minKeyLength and signPolExtensions at their default null, the same as init would.
		/// </summary>
		public AlgAndLength(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier algID_)
		{
			algID = algID_;
		}
		
		public AlgAndLength(int[] algID_, long minKeyLength_, SignPolExtensions signPolExtensions_)
		{
			algID = new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(algID_);
			minKeyLength = new com.garlabex.asn1j.runtime.Asn1Integer(minKeyLength_);
			signPolExtensions = signPolExtensions_;
		}
		
		public AlgAndLength(int[] algID_)
		{
			algID = new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(algID_);
		}
		
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// In explicit mode the outer tag is read and its length is used; otherwise the caller
			// supplies the length of the contents.
			int length = @explicit
				? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl)
				: implicitLength;
			// Clears every field first, so optional fields that are absent from the input end up
			// null rather than keeping earlier values.
			init();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			com.garlabex.asn1j.runtime.IntHolder intHolder = new com.garlabex.asn1j.runtime.IntHolder();
			// Tag class 0, form 0, number 6 is the universal OBJECT IDENTIFIER tag; this field is
			// required, so a mismatch throws.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
			{
				algID = new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
				algID.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[0]);
			}
			if (asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				minKeyLength = new com.garlabex.asn1j.runtime.Asn1Integer();
				minKeyLength.decode(buffer, true, intHolder.value);
			}
			// Form 32 marks a constructed value, and number 16 is the universal SEQUENCE tag.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				signPolExtensions = new SignPolExtensions();
				signPolExtensions.decode(buffer, true, intHolder.value);
			}
			// If a field tag is still left inside the sequence, it is out of place. For example,
			// with OID, SEQUENCE, INTEGER the integer check fails, the sequence is consumed, and
			// the leftover INTEGER throws here.
			if (!asn1BerDecodeContext.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6) || tag.equals(0, 0, 2) || tag.equals(0, 32, 16))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Visits the fields last to first and sums the byte counts they return; the result
			// includes the outer tag and length only when explicit is set.
			int totalLength = 0;
			if (signPolExtensions != null)
			{
				int length = signPolExtensions.encode(buffer, true);
				totalLength += length;
			}
			if (minKeyLength != null)
			{
				int length = minKeyLength.encode(buffer, true);
				totalLength += length;
			}
			if (algID != null)
			{
				int length = algID.encode(buffer, true);
				totalLength += length;
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[0]);
			}
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}
		
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Strings[3]).toString());
			if (algID != null)
			{
				algID.print(_out, Strings[0], _level + 1);
			}
			if (minKeyLength != null)
			{
				minKeyLength.print(_out, Strings[1], _level + 1);
			}
			if (signPolExtensions != null)
			{
				signPolExtensions.print(_out, Strings[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		
		/// <summary>
		/// Runs once per type, before any member uses the Strings table.
		/// </summary>
		static AlgAndLength()
		{
			Strings = new string[]
			{
				Unscramble("4\u0004;\0g"),
				Unscramble("8\u00012\u0002F,$9'D!\0"),
				Unscramble("&\u0001;'s:\u0004\u00191W0\u0006/ L;\u001B"),
				Unscramble("u\u0013")
			};
			// Passes the constant to the runtime's static setKey once, after the table is built.
			com.garlabex.asn1j.runtime.Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		/// <summary>
		/// XORs each character with a mask picked by its position modulo 5, repeating every five
		/// characters. For example, index 7 gives 7 % 5 = 2 and so mask 92. The result is interned.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 85;
						break;
					case 1:
						mask = 104;
						break;
					case 2:
						mask = 92;
						break;
					case 3:
						mask = 73;
						break;
					default:
						mask = 35;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		[HideFromJava]
		protected AlgAndLength(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
