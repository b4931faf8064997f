/*
 * Holds a record made of a version INTEGER, an algorithm-identifier SEQUENCE, a key OCTET STRING
 * and an optional context-specific [0] attribute set, and converts it to and from BER through the
 * runtime's buffers. decode reads the four elements in order into the public fields, encode writes
 * them back in reverse order and returns the byte count, and print writes them as an indented
 * tree. The static StrictChecks flag is shared by every instance and read by both decode and
 * encode. The static constructor fills the label table A, which exceptions and print use, before
 * any member runs.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8
{
	[global::System.Serializable]
	public class PrivateKeyInfo : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = (long)(55L);
		/// <summary>
		/// Static, so setting it changes the behaviour of decode and encode for every instance from
		/// the next call on.
		/// </summary>
		public static bool StrictChecks;
		public static void ClassInitializer()
		{
			
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PrivateKeyInfo()
		: base()
		{
			// init sets all four fields to null, so an object built this way has no elements, and
			// encode throws on the first required one it reaches.
			init();
		}
		
		/// <summary>
		/// Leaves attributes at its default null, so encode omits the optional [0] element.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PrivateKeyInfo(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Version version_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier privateKeyAlgorithm_, global::com.garlabex.asn1j.runtime.Asn1OctetString privateKey_)
		{
			version = version_;
			privateKeyAlgorithm = privateKeyAlgorithm_;
			privateKey = privateKey_;
		}
		
		/// <summary>
		/// decode calls this first so that values from an earlier decode never carry over into a
		/// new one. Because it is virtual, an override also runs from the default constructor.
		/// </summary>
		public virtual void init()
		{
			version = (global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Version)null;
			privateKeyAlgorithm = (global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier)null;
			privateKey = (global::com.garlabex.asn1j.runtime.Asn1OctetString)null;
			attributes = (global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.Attributes)null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PrivateKeyInfo(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Version version_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier privateKeyAlgorithm_, global::com.garlabex.asn1j.runtime.Asn1OctetString privateKey_, global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.Attributes attributes_)
		{
			version = version_;
			privateKeyAlgorithm = privateKeyAlgorithm_;
			privateKey = privateKey_;
			attributes = attributes_;
		}
		
		/// <summary>
		/// Wraps the number in a new Version and the byte array in a new Asn1OctetString instead of
		/// taking ready-made objects.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PrivateKeyInfo(long version_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier privateKeyAlgorithm_, byte[] privateKey_, global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.Attributes attributes_)
		{
			version = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Version(version_);
			privateKeyAlgorithm = privateKeyAlgorithm_;
			privateKey = new global::com.garlabex.asn1j.runtime.Asn1OctetString(privateKey_);
			attributes = attributes_;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PrivateKeyInfo(long version_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier privateKeyAlgorithm_, byte[] privateKey_)
		{
			version = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Version(version_);
			privateKeyAlgorithm = privateKeyAlgorithm_;
			privateKey = new global::com.garlabex.asn1j.runtime.Asn1OctetString(privateKey_);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int cfgExplicit_0 = @explicit ? 1 : 0;
			int cfgPdu_0 = global::tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8.PrivateKeyInfo.StrictChecks ? 1 : 0;
			int elemLen_0;
			// With explicit true, the outer universal SEQUENCE tag is matched here and its length
			// is read. Otherwise the caller has already consumed an implicit tag and passes that
			// length in.
			if (cfgExplicit_0 != 0)
			{
				elemLen_0 = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_SEQ);
			}
			else
			{
				elemLen_0 = implicitLength;
			}
			this.init();
			// The context limits element matching to elemLen_0 bytes, so the checks below stop at
			// the end of this SEQUENCE. lenVal_0 is reused to receive each matched element's
			// content length.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context_0 = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, elemLen_0);
			global::com.garlabex.asn1j.runtime.IntHolder lenVal_0 = new global::com.garlabex.asn1j.runtime.IntHolder();
			// Universal primitive tag 2 is INTEGER. If the first element is missing or has another
			// tag, Asn1MissingRequiredException is thrown with label A[2].
			if (context_0.matchElemTag((short)(0), (short)(0), 2, lenVal_0, false))
			{
				version = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Version();
				((global::com.garlabex.asn1j.runtime.Asn1Integer)version).decode(buffer, true, lenVal_0.value);
				if (cfgPdu_0 != 0)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[2]);
				}
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[2]);
			}
			// Universal constructed tag 16 is SEQUENCE, which must be the second element.
			if (context_0.matchElemTag((short)(0), (short)(0x20), 16, lenVal_0, false))
			{
				privateKeyAlgorithm = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				privateKeyAlgorithm.decode(buffer, true, lenVal_0.value);
				if (cfgPdu_0 != 0)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[1]);
				}
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[1]);
			}
			// Universal primitive tag 4 is OCTET STRING, which must be the third element.
			if (context_0.matchElemTag((short)(0), (short)(0), 4, lenVal_0, false))
			{
				privateKey = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				privateKey.decode(buffer, true, lenVal_0.value);
				if (cfgPdu_0 != 0)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
				}
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
			}
			// Matches the optional context-specific constructed [0] element. If the tag is absent,
			// attributes stays null from init.
			if (context_0.matchElemTag((short)(0x80), (short)(0x20), (int)(0), lenVal_0, true))
			{
				int startdecodelen_0 = buffer.getByteCount();
				attributes = new global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.Attributes();
				// Decoded with explicit false because the [0] tag stands in place of the inner
				// tag. The bytes consumed are measured around this call.
				attributes.decode(buffer, false, lenVal_0.value);
				int enddecodelen_0 = buffer.getByteCount() - startdecodelen_0;
				// Example: a [0] length of 12 with 10 bytes consumed throws
				// Asn1InvalidLengthException. A length value of -9999 skips the throw.
				if (enddecodelen_0 != lenVal_0.value)
				{
					if (lenVal_0.value != -9999)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
					}
				}
			}
			// If bytes remain and the next tag is one of the four element tags, an element is
			// repeated or out of order, so Asn1SeqOrderException is thrown. Any other tag is left
			// unread.
			if (!context_0.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag elemTag_0 = buffer.peekTag();
				if (elemTag_0.equals((short)(0), (short)(0), 2) || elemTag_0.equals((short)(0), (short)(0x20), 16) || elemTag_0.equals((short)(0), (short)(0), 4) || elemTag_0.equals((short)(0x80), (short)(0x20), (int)(0)))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int cfgExplicit_0 = @explicit ? 1 : 0;
			int cfgPdu_0 = global::tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8.PrivateKeyInfo.StrictChecks ? 1 : 0;
			int totalEncodedLen_0 = 0;
			int encodedLen_0;
			// Elements are written in the reverse of decode's order. Each element's header is
			// written after its content, because the header needs the content length.
			if (attributes != null)
			{
				encodedLen_0 = attributes.encode(buffer, false);
				// Wraps the attribute content in a [0] header and adds the header bytes, so
				// encodedLen_0 covers the whole element.
				encodedLen_0 += buffer.encodeTagAndLength((short)(0x80), (short)(0x20), (int)(0), encodedLen_0);
				totalEncodedLen_0 += encodedLen_0;
			}
			// privateKey, privateKeyAlgorithm and version are required. A null one throws
			// Asn1MissingRequiredException with its label, which leaves the buffer partly written
			// by the elements encoded before it.
			if (privateKey != null)
			{
				encodedLen_0 = privateKey.encode(buffer, true);
				totalEncodedLen_0 += encodedLen_0;
				if (cfgPdu_0 != 0)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
				}
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
			}
			if (privateKeyAlgorithm != null)
			{
				encodedLen_0 = privateKeyAlgorithm.encode(buffer, true);
				totalEncodedLen_0 += encodedLen_0;
				if (cfgPdu_0 != 0)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[1]);
				}
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[1]);
			}
			if (version != null)
			{
				encodedLen_0 = ((global::com.garlabex.asn1j.runtime.Asn1Integer)version).encode(buffer, true);
				totalEncodedLen_0 += encodedLen_0;
				if (cfgPdu_0 != 0)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[2]);
				}
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[2]);
			}
			// Example: if the elements take 30 bytes and the SEQUENCE header takes 2, the method
			// returns 32. With explicit false no header is written and it returns 30.
			if (cfgExplicit_0 != 0)
			{
				totalEncodedLen_0 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_SEQ, totalEncodedLen_0);
			}
			return totalEncodedLen_0;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Starts with the variable name followed by A[3] at the current level. Each non-null
			// field prints one level deeper under its label from A, and a closing brace ends at
			// the starting level.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[3]).toString());
			if (version != null)
			{
				version.print(_out, A[2], _level + 1);
			}
			if (privateKeyAlgorithm != null)
			{
				privateKeyAlgorithm.print(_out, A[1], _level + 1);
			}
			if (privateKey != null)
			{
				privateKey.print(_out, A[0], _level + 1);
			}
			if (attributes != null)
			{
				attributes.print(_out, A[4], _level + 1);
			}
			indent(_out, _level);
			_out.println(@"}");
		}
		
		/// <summary>
		/// Passes the serialization data to the base only; this constructor restores none of the
		/// four fields.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.HideFromJava]
		protected PrivateKeyInfo(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		: base(info, context)
		{
		}
		
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Version version;
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier privateKeyAlgorithm;
		public global::com.garlabex.asn1j.runtime.Asn1OctetString privateKey;
		public global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.Attributes attributes;
		/// <summary>
		/// Five labels, filled once by the static constructor. Indexes 0 to 2 label the required
		/// elements in exceptions and print, index 3 follows the name on print's first line, and
		/// index 4 labels attributes.
		/// </summary>
		private static readonly string[] A;
		
		/// <summary>
		/// XORs each character with a key picked by its index modulo 5, cycling through 3, 5, 29,
		/// 83 and 70. For example, index 7 gives 7 % 5 = 2 and key 29. The result is interned, so
		/// equal results share one instance. XOR undoes itself, so applying the method twice
		/// returns the input.
		/// </summary>
		private static string Unscramble(string value)
		{
			char[] chars = value.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 3;
					break;
				case 1:
					key = 5;
					break;
				case 2:
					key = 29;
					break;
				case 3:
					key = 83;
					break;
				default:
					key = 70;
					break;
				}
				chars[index] = (char)((int)chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// Runs once before the type is first used. A must be filled here because decode, encode
		/// and print index into it, and setKey receives Pkcs1Pkcs8Table.Bytes at the same point.
		/// </summary>
		static PrivateKeyInfo()
		{
			string[] loc_0 = new string[5];
			loc_0[0] = Unscramble("swt%'w`V6?");
			loc_0[1] = Unscramble(@"swt%'w`V6?Biz<4jqu>");
			loc_0[2] = Unscramble(@"u`o /lk");
			loc_0[3] = Unscramble(@"#~");
			loc_0[4] = Unscramble(@"bqi!/api65");
			global::tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8.PrivateKeyInfo.A = loc_0;
			com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8.Pkcs1Pkcs8Table.Bytes);
		}
	}
}
