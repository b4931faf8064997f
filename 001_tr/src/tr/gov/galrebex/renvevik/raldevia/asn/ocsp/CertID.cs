/*
 * Holds one OCSP CertID: a hash algorithm, an issuer name hash, an issuer key hash and a serial
 * number, and converts it to and from BER with the asn1j runtime. decode reads the four components
 * in fixed order after an optional outer tag and throws if any is absent. encode writes them last
 * to first and adds the outer header after their summed length, which fits a buffer filled from
 * the end. print dumps the components that are set. The static constructor builds FieldNames, used
 * in error messages and print output, and hands a key to Asn1Type.setKey before any instance is
 * used.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	[global::System.SerializableAttribute]
	public class CertID : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// All four components are required: a null one makes encode throw
		/// Asn1MissingRequiredException, while print skips it.
		/// </summary>
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm;

		public global::com.garlabex.asn1j.runtime.Asn1OctetString issuerNameHash;

		public global::com.garlabex.asn1j.runtime.Asn1OctetString issuerKeyHash;

		public global::com.garlabex.asn1j.runtime.Asn1BigInteger serialNumber;

		/// <summary>
		/// Five names set by the static constructor. Index 0 is used for hashAlgorithm, 1 for
		/// issuerNameHash, 2 for serialNumber and 3 for issuerKeyHash; index 4 is printed after the
		/// variable name in print.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] FieldNames;

		/// <summary>
		/// The body is empty, so a call only makes the runtime run the static constructor first,
		/// leaving FieldNames and the key ready.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName()]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void EnsureLoaded()
		{
		}

		/// <summary>
		/// decode calls this first, so values from an earlier decode on the same instance do not
		/// carry over.
		/// </summary>
		public virtual void ClearFields()
		{
			this.hashAlgorithm = null;
			this.issuerNameHash = null;
			this.issuerKeyHash = null;
			this.serialNumber = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertID()
		{
			ClearFields();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertID(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, global::com.garlabex.asn1j.runtime.Asn1OctetString issuerNameHash_, global::com.garlabex.asn1j.runtime.Asn1OctetString issuerKeyHash_, global::com.garlabex.asn1j.runtime.Asn1BigInteger serialNumber_)
		{
			this.hashAlgorithm = hashAlgorithm_;
			this.issuerNameHash = issuerNameHash_;
			this.issuerKeyHash = issuerKeyHash_;
			this.serialNumber = serialNumber_;
		}

		/// <summary>
		/// Wraps the raw hash bytes in new Asn1OctetString objects; the algorithm and serial number
		/// are stored as given.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertID(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, byte[] issuerNameHash_, byte[] issuerKeyHash_, global::com.garlabex.asn1j.runtime.Asn1BigInteger serialNumber_)
		{
			this.hashAlgorithm = hashAlgorithm_;
			this.issuerNameHash = new global::com.garlabex.asn1j.runtime.Asn1OctetString(issuerNameHash_);
			this.issuerKeyHash = new global::com.garlabex.asn1j.runtime.Asn1OctetString(issuerKeyHash_);
			this.serialNumber = serialNumber_;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is true, matchTag consumes the outer Asn1Tag.azl tag and returns its
			// content length; otherwise the caller has already read the tag and passes that length
			// in.
			int implicitLength1 = @explicit ? matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;

			ClearFields();
			// The context bounds reading to implicitLength1 bytes, so expired() can tell when the
			// content is used up.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, implicitLength1);
			global::com.garlabex.asn1j.runtime.IntHolder lenHolder_1 = new global::com.garlabex.asn1j.runtime.IntHolder();

			// Tag arguments are class, form and number: universal constructed 16 is a SEQUENCE, so
			// hashAlgorithm must come first. lenHolder_1 receives the element's length.
			if(context.matchElemTag(0, 32, 16, lenHolder_1, false))
			{
				hashAlgorithm = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				hashAlgorithm.decode(buffer, true, lenHolder_1.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, FieldNames[0]);
			}

			// Universal primitive 4 is an OCTET STRING. Both hashes carry this same tag, so only
			// their position tells them apart.
			if(context.matchElemTag(0, 0, 4, lenHolder_1, false))
			{
				issuerNameHash = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				issuerNameHash.decode(buffer, true, lenHolder_1.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, FieldNames[1]);
			}

			if(context.matchElemTag(0, 0, 4, lenHolder_1, false))
			{
				issuerKeyHash = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				issuerKeyHash.decode(buffer, true, lenHolder_1.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, FieldNames[3]);
			}

			// Universal 2 is an INTEGER.
			if(context.matchElemTag(0, 0, 2, lenHolder_1, false))
			{
				serialNumber = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
				serialNumber.decode(buffer, true, lenHolder_1.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, FieldNames[2]);
			}

			// If content remains and the next tag matches a component tag, such as a second OCTET
			// STRING after serialNumber, the elements were repeated or out of order. Any other
			// trailing tag is left unread.
			if(!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				if(tag.equals(0, 32, 16) || tag.equals(0, 0, 4) || tag.equals(0, 0, 2))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Returns the total number of bytes written, including the header when explicit is
			// true.
			int len = 0;
			int sub0;

			// Each component is checked for null just before it is written, so a missing one
			// throws after later components are already in the buffer.
			if((object)serialNumber == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(FieldNames[2]);
			}
			sub0 = serialNumber.encode(buffer, true);
			len += sub0;

			if((object)issuerKeyHash == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(FieldNames[3]);
			}
			sub0 = issuerKeyHash.encode(buffer, true);
			len += sub0;

			if((object)issuerNameHash == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(FieldNames[1]);
			}
			sub0 = issuerNameHash.encode(buffer, true);
			len += sub0;

			if((object)hashAlgorithm == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(FieldNames[0]);
			}
			sub0 = hashAlgorithm.encode(buffer, true);
			len += sub0;

			// The header is written only after all content, because it needs the summed length
			// len.
			if(@explicit)
			{
				len += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, len);
			}
			return len;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			// Writes the variable name with the FieldNames[4] suffix. Each set component follows
			// one level deeper, then the closing brace at the original level.
			indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(FieldNames[4]).toString());
			if((object)hashAlgorithm != null)
			{
				hashAlgorithm.print(_out, FieldNames[0], _level + 1);
			}

			if((object)issuerNameHash != null)
			{
				issuerNameHash.print(_out, FieldNames[1], _level + 1);
			}

			if((object)issuerKeyHash != null)
			{
				issuerKeyHash.print(_out, FieldNames[3], _level + 1);
			}

			if((object)serialNumber != null)
			{
				serialNumber.print(_out, FieldNames[2], _level + 1);
			}

			indent(_out, _level);
			_out.println("}");
		}

		static CertID()
		{
			string[] names = new string[5];
			names[0] = Unmask("bfqU!f`mO\t~oo");
			names[1] = Unmask("ctqH\u0005xIcP\u0005BfqU");
			names[2] = Unmask("ybpT\u0001fIwP\u0002ou");
			names[3] = Unmask("ctqH\u0005xLgD(ktj");
			names[4] = Unmask("*|");
			FieldNames = names;
			// Passes OcspKeyData.KeyBytes to Asn1Type.setKey once, when the class is first used.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.ocsp.OcspKeyData.KeyBytes);
		}

		/// <summary>
		/// XORs each character with a key chosen by index % 5 from the cycle 10, 7, 2, 61, 96. For
		/// example, index 7 gives 7 % 5 = 2, so key 2. Since XOR undoes itself, applying this twice
		/// returns the input.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = text.ToCharArray();
			for(int index = 0; index < chars.Length; index++)
			{
				int key;
				switch(index % 5)
				{
					case 0:
						key = 10;
						break;
					case 1:
						key = 7;
						break;
					case 2:
						key = 2;
						break;
					case 3:
						key = 61;
						break;
					default:
						key = 96;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			// Interning makes equal results share one string instance.
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Serialization constructor: it only forwards to the base and restores none of the four
		/// components itself.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected CertID(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
