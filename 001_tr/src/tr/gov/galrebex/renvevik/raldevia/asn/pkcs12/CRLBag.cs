/*
 * Reads and writes a two-field ASN.1 SEQUENCE through the BER runtime: an object identifier, then
 * a value carried as an open type inside a constructed context tag [0]. decode consumes the
 * identifier first and the tagged value second, and fails if either is missing. encode handles the
 * fields in the reverse order, measuring each content length before writing its tag and length.
 * The static constructor fills the Strings name table used in errors and printing, and passes
 * Pkcs12ByteData.Bytes to Asn1Type.setKey.
 */
using System;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.pkcs12;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	[Serializable]
	public   class CRLBag : Asn1Type
	{
		public static void Reserved()
		{
		}

		/// <summary>
		/// Clears both fields, so a reused instance keeps no values from an earlier decode.
		/// </summary>
		virtual public void  init()
		{
			crlId = null;
			crltValue = null;
		}
		
		public CRLBag()
		{
			init();
		}
		
		public CRLBag(Asn1ObjectIdentifier crlId_, Asn1OpenType crltValue_)
		{
			crlId = crlId_;
			crltValue = crltValue_;
		}
		
		/// <summary>
		/// Builds the identifier from its integer arc components.
		/// </summary>
		public CRLBag(int[] crlId_, Asn1OpenType crltValue_)
		{
			crlId = new Asn1ObjectIdentifier(crlId_);
			crltValue = crltValue_;
		}
		
		[Throws(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void  decode(Asn1BerDecodeBuffer buffer, bool _explicit, int implicitLength)
		{
			// When explicit, matchTag consumes the outer azl tag and gives the content length;
			// otherwise the caller's implicit length is used.
			int explicitLength = _explicit?matchTag(buffer, Asn1Tag.azl):implicitLength;
			init();
			Asn1BerDecodeContext _context = new Asn1BerDecodeContext(buffer, explicitLength);
			IntHolder elemLen = new IntHolder();
			
			// Universal primitive tag 6 is OBJECT IDENTIFIER, which must come first.
			if (_context.matchElemTag((short) (0), (short) (0), 6, elemLen, false))
			{
				{
					crlId = new Asn1ObjectIdentifier();
					crlId.decode(buffer, true, elemLen.value);
				}
			}
			else
			{

				throw new Asn1MissingRequiredException(buffer, Strings[0]);
			}
			
			// Class 128 with form 32 is a constructed context-specific tag, here number 0.
			if (_context.matchElemTag((short) (128), (short) (32), 0, elemLen, true))
			{
				{
					crltValue = new Asn1OpenType();
					crltValue.decode(buffer, true, 0);
					// An element length of -9999 means a closing azk tag follows the value and
					// must be consumed.
					if (elemLen.value == - 9999)
					{
						matchTag(buffer, Asn1Tag.azk);
					}
				}
			}
			else
			{

				throw new Asn1MissingRequiredException(buffer);
			}
			
			// If content remains and starts with another identifier, the fields are out of order.
			if (!_context.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals((short) (0), (short) (0), 6))
				{
					throw new Asn1SeqOrderException();
				}
			}
			
			// Same closing-tag handling as for the inner element, applied to the outer length.
			if ((_explicit) && (explicitLength == - 9999))
			{
				matchTag(buffer, Asn1Tag.azk);
			}
		}
		
		
		[Throws(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int  encode(Asn1BerEncodeBuffer buffer, bool _explicit)
		{
			int totalElementsLen = 0;
			int tmpLen;
			
			// Each field's content is encoded before its header; for [0], the value's length is
			// passed to encodeTagAndLength, whose returned header size is added.
			if (crltValue != null)
			{
				tmpLen = crltValue.encode(buffer, true);
				tmpLen += buffer.encodeTagAndLength((short) (128), (short) (32), 0, tmpLen);
				totalElementsLen += tmpLen;
			}
			else
			{
				throw new Asn1MissingRequiredException(Strings[1]);
			}
			
			if (crlId != null)
			{
				tmpLen = crlId.encode(buffer, true);
				totalElementsLen += tmpLen;
			}
			else
			{
				throw new Asn1MissingRequiredException(Strings[0]);
			}
			
			if (_explicit)
			{
				// The result counts every byte written, including headers.
				totalElementsLen += buffer.encodeTagAndLength(Asn1Tag.azl, totalElementsLen);
			}
			
			return totalElementsLen;
		}

		/// <summary>
		/// Prints a header line, then each non-null field one level deeper, then a closing brace.
		/// </summary>
		public override void  print(java.io.PrintStream _out, System.String _varName, int _level)
		{
			try
			{
				indent(_out, _level);
				_out.println(_varName + Strings[2]);
				if (crlId != null)
				{
					crlId.print(_out, Strings[0], _level + 1);
				}
			}
			catch (Asn1MissingRequiredException e)
			{
				throw e;
			}
			
			try
			{
				if (crltValue != null)
				{
					crltValue.print(_out, Strings[1], _level + 1);
				}
			}
			catch (Asn1MissingRequiredException e)
			{
				throw e;
			}
			
			indent(_out, _level);
			_out.println("}");
		}

		private static readonly string[] Strings;

		static CRLBag()
		{
			string[] original = new string[3];
			original[0] = DecodeString("\n[.\u0006 ");
			original[1] = DecodeString("\n[.;\u0012\u0008E7*");
			original[2] = DecodeString("IR");
			Strings = original;
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}

		/// <summary>
		/// XORs each character with one of five masks chosen by position modulo 5, so positions 0
		/// and 5 share a mask, then interns the result.
		/// </summary>
		private static string DecodeString(string encoded)
		{
			char[] key = encoded.ToCharArray();
			for (int i = 0; i < key.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 0x69;
						break;
					case 1:
						mask = 0x29;
						break;
					case 2:
						mask = 0x42;
						break;
					case 3:
						mask = 0x4F;
						break;
					default:
						mask = 0x44;
						break;
				}
				key[i] = (char)(key[i] ^ mask);
			}
			return string.Intern(new string(key));
		}

		[HideFromJava]
		protected CRLBag(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier crlId;

		public Asn1OpenType crltValue;
	}
}
