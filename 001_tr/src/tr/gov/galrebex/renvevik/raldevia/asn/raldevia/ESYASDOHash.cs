/*
 * Holds a hash algorithm identifier and a hash value as an ASN.1 SEQUENCE and converts it to and
 * from BER. decode reads the algorithm first and then the octet string, and throws if either is
 * missing or repeated. encode writes the same two fields in reverse order and then prepends the
 * SEQUENCE header. print dumps the fields as an indented block. All three methods use the static
 * names array, which the static constructor fills from stored strings, for field names in errors
 * and output.
 */
using System;
using System.Runtime.CompilerServices;

[assembly: System.Reflection.AssemblyVersion("0.0.0.0")]

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	using System.Runtime.Serialization;
	
	using global::com.garlabex.asn1j.runtime;
	
	[global::System.Serializable()]
	public class ESYASDOHash : Asn1Type
	{
		
		private const long serialVersionUID = 55L;
		
		/// <summary>
		/// Required field. encode throws while it is null, and decode either sets it or throws.
		/// </summary>
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm;
		public Asn1OctetString hashValue;
		
		private static string[] names;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ESYASDOHash()
		{
			// Both fields start as null, so encode throws until each has been set.
			this.ClearFields();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ESYASDOHash(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, byte[] hashValue_)
		{
			this.hashAlgorithm = hashAlgorithm_;
			this.hashValue = new Asn1OctetString(hashValue_);
		}
		
		public virtual void ClearFields()
		{
			this.hashAlgorithm = null;
			this.hashValue = null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ESYASDOHash(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, Asn1OctetString hashValue_)
		{
			this.hashAlgorithm = hashAlgorithm_;
			this.hashValue = hashValue_;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool _explicit, int implicitLength)
		{
			// When explicit, the outer SEQUENCE tag is consumed here and its length bounds the
			// contents. Otherwise the caller has already read the tag and passes the length in.
			int seqBufLength = _explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			// Cleared so that values from an earlier decode on this instance do not survive a
			// failed decode.
			this.ClearFields();
			Asn1BerDecodeContext decodeCtxt = new Asn1BerDecodeContext(buffer, seqBufLength);
			IntHolder lenHolder = new IntHolder();
			
			// Class 0, form 32, number 16 is a universal constructed SEQUENCE. The algorithm
			// identifier must come first.
			if (decodeCtxt.matchElemTag(0, 32, 16, lenHolder, false))
			{
				hashAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				hashAlgorithm.decode(buffer, true, lenHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, names[1]);
			}
			
			// Class 0, form 0, number 4 is a universal primitive OCTET STRING, expected right
			// after the algorithm.
			if (decodeCtxt.matchElemTag(0, 0, 4, lenHolder, false))
			{
				hashValue = new Asn1OctetString();
				hashValue.decode(buffer, true, lenHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, names[0]);
			}
			
			// Leftover bytes are only rejected when the next tag repeats one of the two field
			// tags. Other trailing tags are left unread.
			if (!decodeCtxt.expired())
			{
				Asn1Tag implTag = buffer.peekTag();
				if (implTag.equals(0, 32, 16) || implTag.equals(0, 0, 4))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool _explicit)
		{
			int totalEncodedLength = 0;
			int codedLength;
			if (hashValue == null)
			{
				throw new Asn1MissingRequiredException(names[0]);
			}
			// The tag and length are written after the contents, so later writes land in front.
			// That is why the last field is encoded first.
			codedLength = hashValue.encode(buffer, true);
			totalEncodedLength += codedLength;
			
			if (hashAlgorithm == null)
			{
				throw new Asn1MissingRequiredException(names[1]);
			}
			codedLength = hashAlgorithm.encode(buffer, true);
			totalEncodedLength += codedLength;
			
			if (_explicit)
			{
				// The header length covers both fields. For example, 12 bytes of algorithm plus 22
				// bytes of octet string gives a length of 34, and the tag and length bytes are
				// then added to the total.
				totalEncodedLength += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, totalEncodedLength);
			}
			return totalEncodedLength;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			// The opening line is the variable name followed by names[2]. Each child is printed
			// one level deeper and skipped when null.
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(names[2]).toString());
			if (this.hashAlgorithm != null)
			{
				this.hashAlgorithm.print(_out, names[1], _level + 1);
			}
			if (this.hashValue != null)
			{
				this.hashValue.print(_out, names[0], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}
		
		/// <summary>
		/// XORs each character with a key chosen by its position modulo 5, so the five keys repeat
		/// every five characters. Applying it twice returns the input.
		/// </summary>
		private static string DecodeName(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 13;
					break;
				case 1:
					key = 3;
					break;
				case 2:
					key = 115;
					break;
				case 3:
					key = 2;
					break;
				default:
					key = 108;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning lets equal decoded names share one string instance.
			return string.Intern(new string(chars));
		}
		
		static ESYASDOHash()
		{
			string[] decoded = new string[3];
			decoded[0] = DecodeName("eb\0j:lo\u0006g");
			decoded[1] = DecodeName("eb\0j-ad\u001Cp\u0005yk\u001E");
			decoded[2] = DecodeName("-x");
			names = decoded;
			Asn1Type.setKey(ByteTable.Data);
		}
		
		/// <summary>
		/// Serialization constructor. It adds no state of its own beyond what the base constructor
		/// handles.
		/// </summary>
		protected ESYASDOHash(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
