/*
 * Holds a hash algorithm identifier and an octet-string hash value as one BER SEQUENCE, and
 * decodes, encodes and prints it. decode reads an optional SEQUENCE header, then the algorithm and
 * the hash value in that fixed order, and rejects a repeat of either element. encode writes the
 * two fields in reverse of that order and then wraps them in a header sized to their total length.
 * The static constructor builds the field-name strings used in error messages and in print, and
 * calls setKey with a table before any instance is used.
 */
#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder
{
	using global::System;
	using global::System.Runtime.CompilerServices;
	using global::IKVM.Attributes;
	using global::System.Runtime.Serialization;
	using global::tr.gov.galrebex.renvevik.raldevia.api.asn;
	using global::tr.gov.galrebex.renvevik.raldevia.asn.x509;
	
	[Serializable]
	public class CRLHash : global::com.garlabex.asn1j.runtime.Asn1Type
	{

		private const long serialVersionUID = 55L;
		/// <summary>
		/// Both fields are required: encode throws if either is null, and decode always fills both
		/// or throws.
		/// </summary>
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm;
		public global::com.garlabex.asn1j.runtime.Asn1OctetString hashValue;
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static string[] A;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static CRLHash()
		{
			A = new string[]
			{
				Unscramble("#CL0\u0008'EP* ?JR"),
				Unscramble("#CL0\u001F*NJ="),
				Unscramble("kY")
			};
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(CrlFinderTables.Table);
		}
		
		/// <summary>
		/// XORs each character with a key that cycles every five positions, then interns the result
		/// so equal strings share one instance.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// The position modulo 5 picks the key; for example, index 7 gives 7 % 5 = 2, so
				// key 63.
				switch (i % 5)
				{
				case 0:
					key = 75;
					break;
				case 1:
					key = 34;
					break;
				case 2:
					key = 63;
					break;
				case 3:
					key = 88;
					break;
				default:
					key = 73;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void NoOperation()
		{
		}
		
		/// <summary>
		/// decode also calls this, so a reused instance starts empty and does not keep old field
		/// values if decoding throws partway.
		/// </summary>
		public virtual void init()
		{
			hashAlgorithm = null;
			hashValue = null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CRLHash() : base()
		{
			init();
		}
		
		/// <summary>
		/// Unlike the default constructor, these constructors do not call init; null arguments are
		/// accepted here but make encode throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CRLHash(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, global::com.garlabex.asn1j.runtime.Asn1OctetString hashValue_)
		{
			hashAlgorithm = hashAlgorithm_;
			hashValue = hashValue_;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CRLHash(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, byte[] hashValue_)
		{
			hashAlgorithm = hashAlgorithm_;
			hashValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString(hashValue_);
		}
		
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool enabled = CRLResponseStatus.Enabled;
			int length;
			// When explicit, matchTag consumes the SEQUENCE tag and returns the content length;
			// otherwise the caller has already read the tag and passes the length in.
			if (@explicit)
			{
				length = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE);
			}
			else
			{
				length = implicitLength;
			}
			init();
			// The context limits reading to length bytes, so expired() can later report whether
			// any sequence content is left.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			
			// Universal class, constructed bit 32 and tag number 16 mean a SEQUENCE; on a match,
			// intHolder.value receives that element's length for the nested decode.
			if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
			}
			hashAlgorithm = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
			hashAlgorithm.decode(buffer, true, intHolder.value);
			if (enabled)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
			}
			
			// Universal primitive tag 4 is OCTET STRING.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[1]);
			}
			hashValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
			hashValue.decode(buffer, true, intHolder.value);
			if (enabled)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[1]);
			}
			
			// If content remains and its next tag matches either field, that element is a repeat
			// or out of order; any other tag is left unread.
			if (!asn1BerDecodeContext.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 4))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
			
			if (BaseASNWrapper.Counter != 0)
			{
				CRLResponseStatus.Enabled = !enabled;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool enabled = CRLResponseStatus.Enabled;
			// Running total of bytes written, so the outer header can state the content length.
			int num2 = 0;
			if (hashValue == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[1]);
			}
			num2 += hashValue.encode(buffer, true);
			if (enabled)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[1]);
			}
			if (hashAlgorithm == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
			}
			num2 += hashAlgorithm.encode(buffer, true);
			if (enabled)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
			}
			// Without explicit, the caller writes the tag, and only the two fields' byte count is
			// returned.
			if (@explicit)
			{
				num2 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, num2);
			}
			return num2;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, global::System.String _varName, int _level)
		{
			// Fields are printed one level deeper and only when non-null; the closing brace
			// returns to the starting indent.
			indent(_out, _level);
			_out.println(_varName + A[2]);
			if (hashAlgorithm != null)
			{
				hashAlgorithm.print(_out, A[0], _level + 1);
			}
			if (hashValue != null)
			{
				hashValue.print(_out, A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println(@"}");
		}
		
		/// <summary>
		/// Deserialization constructor; it only forwards to the base, which restores the state.
		/// </summary>
		[HideFromJava]
		protected CRLHash(SerializationInfo winmdParamName, StreamingContext streamingContext) : base(winmdParamName, streamingContext)
		{
		}
	}
}
#pragma warning restore 1591
