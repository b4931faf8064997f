/*
 * Maps a four-element ASN.1 SEQUENCE (an INTEGER, two AlgorithmIdentifier values and an OCTET
 * STRING) to public fields, and converts it to and from BER. decode reads the elements in that
 * order and rejects a missing one. encode writes them back in the opposite order and fails on any
 * null field, while print dumps whichever fields are set. The static constructor fills the label
 * table A, which all three use for exception messages and printed names, and passes ByteTable.Data
 * to the base class's setKey before the type is first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	[Serializable]
	public class RALDEVIASimAnahtari : com.garlabex.asn1j.runtime.Asn1Type
	{
		/// <summary>
		/// Runs once per type. Entry 2 of A is appended after the variable name in print, and the
		/// other four entries label the individual fields.
		/// </summary>
		static RALDEVIASimAnahtari()
		{
			var array = new string[]
			{
				RALDEVIASimAnahtari.Unscramble("V\bG'DX"),
				RALDEVIASimAnahtari.Unscramble(""),
				RALDEVIASimAnahtari.Unscramble("\u0017\u001D"),
				RALDEVIASimAnahtari.Unscramble("_\aU'K[\u0001"),
				RALDEVIASimAnahtari.Unscramble("C(V\tG+\u0001")
			};
			global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A = array;
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ByteTable.Data);
		}

		/// <summary>
		/// XORs each character with a mask chosen by its position modulo 5, cycling through 55,
		/// 102, 38, 79 and 10. For instance, the character at index 7 uses 7 % 5 = 2, so mask 38.
		/// Applying it twice restores the input, and an empty input yields an empty string.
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
						mask = 55;
						break;
					case 1:
						mask = 102;
						break;
					case 2:
						mask = 38;
						break;
					case 3:
						mask = 79;
						break;
					default:
						mask = 10;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			// Interning returns the pooled instance, so equal results share one string reference.
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIASimAnahtari()
		{
			// Leaves every field null, so encode will throw until all four are assigned.
			this.ClearFields();
		}

		/// <summary>
		/// Wraps the raw number and bytes in new Asn1Integer and Asn1OctetString objects, but
		/// stores the two AlgorithmIdentifier arguments as given, so later changes to those objects
		/// show through.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIASimAnahtari(long anahNo_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlg_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier simetrikAlg_, byte[] anahtarBytes_)
		{
			this.anahNo = new com.garlabex.asn1j.runtime.Asn1Integer(anahNo_);
			this.hashAlg = hashAlg_;
			this.simetrikAlg = simetrikAlg_;
			this.anahtarBytes = new com.garlabex.asn1j.runtime.Asn1OctetString(anahtarBytes_);
		}

		public virtual void ClearFields()
		{
			this.anahNo = null;
			this.hashAlg = null;
			this.simetrikAlg = null;
			this.anahtarBytes = null;
		}

		/// <summary>
		/// Stores all four arguments by reference with no null checks; a null is only caught when
		/// encode runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIASimAnahtari(com.garlabex.asn1j.runtime.Asn1Integer anahNo_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlg_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier simetrikAlg_, com.garlabex.asn1j.runtime.Asn1OctetString anahtarBytes_)
		{
			this.anahNo = anahNo_;
			this.hashAlg = hashAlg_;
			this.simetrikAlg = simetrikAlg_;
			this.anahtarBytes = anahtarBytes_;
		}

		private const long serialVersionUID = 55L;

		public com.garlabex.asn1j.runtime.Asn1Integer anahNo;

		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlg;

		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier simetrikAlg;

		public com.garlabex.asn1j.runtime.Asn1OctetString anahtarBytes;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] A;

		/// <summary>
		/// When explicit is true, the outer SEQUENCE tag is matched and its length is taken from
		/// the buffer. Otherwise the caller has already consumed the tag and supplies
		/// implicitLength.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_0_CLASS_16_SEQUENCE_TAG)
				: implicitLength;
			// Clears earlier values first so a reused instance starts empty. If a later element
			// throws, the fields decoded before it stay set.
			this.ClearFields();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();

			// Tag triples are class, form and number: universal primitive 2 is INTEGER, universal
			// constructed 16 is SEQUENCE and universal primitive 4 is OCTET STRING.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				this.anahNo = new com.garlabex.asn1j.runtime.Asn1Integer();
				this.anahNo.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[0]);
			}

			// Both algorithm identifiers carry the same SEQUENCE tag, so only position tells the
			// hash one from the symmetric one; swapping these two blocks would swap their meaning.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.hashAlg = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				this.hashAlg.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[3]);
			}

			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.simetrikAlg = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				this.simetrikAlg.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[1]);
			}

			if (asn1BerDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
			{
				this.anahtarBytes = new com.garlabex.asn1j.runtime.Asn1OctetString();
				this.anahtarBytes.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[4]);
			}

			// Leftover content is rejected only when its tag matches one of the four element tags,
			// which signals an out-of-order or repeated element. Trailing elements with other tags
			// are left unread without error.
			if (!asn1BerDecodeContext.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 2) || asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 4))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Elements are written last to first, with the SEQUENCE header after them, which fits
			// a buffer filled from its end. The returned count is the total number of bytes
			// written.
			int length = 0;
			if (this.anahtarBytes != null)
			{
				length += this.anahtarBytes.encode(buffer, true);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[4]);
			}

			if (this.simetrikAlg != null)
			{
				length += this.simetrikAlg.encode(buffer, true);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[1]);
			}

			if (this.hashAlg != null)
			{
				length += this.hashAlg.encode(buffer, true);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[3]);
			}

			if (this.anahNo != null)
			{
				length += this.anahNo.encode(buffer, true);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[0]);
			}

			// For example, 40 content bytes with explicit set add a one-byte tag and a one-byte
			// short-form length, so the method returns 42.
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_0_CLASS_16_SEQUENCE_TAG, length);
			}
			return length;
		}

		/// <summary>
		/// Unlike encode, this skips null fields silently, so a partly filled instance can still be
		/// printed. Nested values are indented one level deeper, and a closing brace at the
		/// original level ends the block.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[2]).toString());
			if (this.anahNo != null)
			{
				this.anahNo.print(_out, global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[0], _level + 1);
			}
			if (this.hashAlg != null)
			{
				this.hashAlg.print(_out, global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[3], _level + 1);
			}
			if (this.simetrikAlg != null)
			{
				this.simetrikAlg.print(_out, global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[1], _level + 1);
			}
			if (this.anahtarBytes != null)
			{
				this.anahtarBytes.print(_out, global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASimAnahtari.A[4], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Passes the serialization data to the base constructor and restores no fields here.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected RALDEVIASimAnahtari(SerializationInfo serializationInfo, StreamingContext streamingContext)
			: base(serializationInfo, streamingContext)
		{
		}
	}
}
