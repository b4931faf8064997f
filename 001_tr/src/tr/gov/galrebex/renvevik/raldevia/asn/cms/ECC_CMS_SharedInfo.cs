/*
 * Models an ASN.1 SEQUENCE of three fields: an algorithm identifier, an optional octet string
 * under context tag [0], and a required octet string under context tag [2]. decode reads the
 * fields in that order and checks each tagged field's consumed length. encode writes them in
 * reverse order and fails when a required field is missing. print dumps the fields as an indented
 * tree. The static constructor builds the element labels that error messages and print use, then
 * calls setKey with PrimaryBlob.Data; decode and encode both also read CMSVersion.ValidationFlag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;


#pragma warning disable 109


namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class ECC_CMS_SharedInfo : Asn1Type
	{
		private const long serialVersionUID = (long)55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyInfo;

		public Asn1OctetString entityUInfo;

		public Asn1OctetString suppPubInfo;

		/// <summary>
		/// Labels indexed by position: index 0 names suppPubInfo, index 1 names keyInfo, index 2 is
		/// printed after the variable name, and index 3 labels entityUInfo in print.
		/// </summary>
		private static readonly string[] ElementNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ECC_CMS_SharedInfo()
		{
			string[] names = new string[4];
			names[0] = DecodeName("*C\u0011@>,T(^\u00086");
			names[1] = DecodeName("2S\u0018y\0?Y");
			names[2] = DecodeName("yM");
			names[3] = DecodeName("");
			ElementNames = names;
			setKey(PrimaryBlob.Data);
		}

		/// <summary>
		/// XORs each character with a mask chosen by its position modulo 5, so the mask repeats
		/// every five characters; an empty input returns an empty string.
		/// </summary>
		private static string DecodeName(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 89;
					break;
				case 1:
					mask = 54;
					break;
				case 2:
					mask = 97;
					break;
				case 3:
					mask = 48;
					break;
				default:
					mask = 110;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning makes equal results share a single string instance.
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Touch()
		{
		}

		/// <summary>
		/// Resets all three fields so a decode into a reused instance keeps nothing from earlier
		/// input.
		/// </summary>
		public virtual void ClearFields()
		{
			keyInfo = null;
			entityUInfo = null;
			suppPubInfo = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECC_CMS_SharedInfo()
		{
			ClearFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECC_CMS_SharedInfo(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyInfo_, Asn1OctetString entityUInfo_, Asn1OctetString suppPubInfo_)
		{
			keyInfo = keyInfo_;
			entityUInfo = entityUInfo_;
			suppPubInfo = suppPubInfo_;
		}

		/// <summary>
		/// These overloads leave entityUInfo null, so encode emits no [0] element.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECC_CMS_SharedInfo(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyInfo_, Asn1OctetString suppPubInfo_)
		{
			keyInfo = keyInfo_;
			suppPubInfo = suppPubInfo_;
		}

		/// <summary>
		/// Wraps the raw byte arrays in Asn1OctetString, so encode sees both octet fields as
		/// non-null objects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECC_CMS_SharedInfo(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyInfo_, byte[] entityUInfo_, byte[] suppPubInfo_)
		{
			keyInfo = keyInfo_;
			entityUInfo = new Asn1OctetString(entityUInfo_);
			suppPubInfo = new Asn1OctetString(suppPubInfo_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECC_CMS_SharedInfo(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyInfo_, byte[] suppPubInfo_)
		{
			keyInfo = keyInfo_;
			suppPubInfo = new Asn1OctetString(suppPubInfo_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			// With an explicit tag, matchTag reads the outer SEQUENCE header and returns its
			// length; otherwise the caller passes the length in.
			int length = (@explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength);
			ClearFields();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// Class 0 with the constructed bit 32 and number 16 is the universal SEQUENCE tag that
			// opens the AlgorithmIdentifier.
			if (context.matchElemTag(0, 32, 16, elemLength, false))
			{
				keyInfo = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				keyInfo.decode(buffer, true, elemLength.value);
				if (validationFlag != 0)
				{
					throw new Asn1MissingRequiredException(buffer, ElementNames[1]);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, ElementNames[1]);
			}
			// A missing [0] element is not an error, and entityUInfo then stays null from
			// ClearFields.
			if (context.matchElemTag(128, 32, 0, elemLength, true))
			{
				int startCount = buffer.getByteCount();
				entityUInfo = new Asn1OctetString();
				entityUInfo.decode(buffer, true, elemLength.value);
				// The byte count measured before and after decoding must equal the length given in
				// the [0] header.
				int consumed = buffer.getByteCount() - startCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context.matchElemTag(128, 32, 2, elemLength, true))
			{
				int startCount = buffer.getByteCount();
				suppPubInfo = new Asn1OctetString();
				suppPubInfo.decode(buffer, true, elemLength.value);
				int consumed = buffer.getByteCount() - startCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				if (validationFlag != 0)
				{
					throw new Asn1MissingRequiredException(buffer, ElementNames[0]);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, ElementNames[0]);
			}
			// Bytes left after the three fields must not start with any of their tags, since that
			// would be a field out of order or repeated.
			if (!context.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(0, 32, 16) || nextTag.equals(128, 32, 0) || nextTag.equals(128, 32, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int totalLength = 0;
			int length;
			// The fields are encoded last to first, and each tag and length is written after its
			// content, so the buffer fills from the end.
			if (suppPubInfo != null)
			{
				length = suppPubInfo.encode(buffer, true);
				length += buffer.encodeTagAndLength(128, 32, 2, length);
				totalLength += length;
			}
			if (suppPubInfo == null || validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(ElementNames[0]);
			}
			if (entityUInfo != null)
			{
				length = entityUInfo.encode(buffer, true);
				length += buffer.encodeTagAndLength(128, 32, 0, length);
				totalLength += length;
			}
			// keyInfo is encoded with explicit set to true, so it writes its own SEQUENCE header
			// and gets no context tag here.
			if (keyInfo != null)
			{
				length = keyInfo.encode(buffer, true);
				totalLength += length;
			}
			if (keyInfo == null || validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(ElementNames[1]);
			}
			// The outer SEQUENCE header covers totalLength, the sum of all field lengths, and is
			// added to the returned total.
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Child fields are printed one level deeper, and the closing brace goes back at the
			// caller's level.
			_out.println(_varName + ElementNames[2]);
			if (keyInfo != null)
			{
				keyInfo.print(_out, ElementNames[1], _level + 1);
			}
			if (entityUInfo != null)
			{
				entityUInfo.print(_out, ElementNames[3], _level + 1);
			}
			if (suppPubInfo != null)
			{
				suppPubInfo.print(_out, ElementNames[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// The serialization constructor passes info and context to the base class and sets no
		/// fields itself.
		/// </summary>
		[HideFromJava]
		protected ECC_CMS_SharedInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
