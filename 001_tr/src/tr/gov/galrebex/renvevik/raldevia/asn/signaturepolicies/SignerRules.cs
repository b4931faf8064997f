/*
 * Reads and writes one ASN.1 SEQUENCE in BER through the asn1j runtime and can print it as
 * indented text. Its six public fields are, in sequence order: an optional BOOLEAN, two required
 * attribute sets, two enumerations that have default values, and optional extensions. decode
 * resets the fields with init and then fills them in sequence order. encode writes them in reverse
 * order. print shows each non-null field in sequence order. All three methods take field labels
 * from elementNames, which the static constructor fills when the type is first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class SignerRules : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Null when the BOOLEAN is absent from the decoded input or was not supplied to a
		/// constructor.
		/// </summary>
		public Asn1Boolean externalSignedData;

		public CMSAttrs mandatedSignedAttr;

		public CMSAttrs mandatedUnsignedAttr;

		/// <summary>
		/// init sets this to CertRefReq.signerOnly(); encode omits the element when it holds that
		/// value.
		/// </summary>
		public CertRefReq mandatedCertificateRef;

		/// <summary>
		/// init sets this to CertInfoReq.none(); encode omits the element when it holds that value.
		/// </summary>
		public CertInfoReq mandatedCertificateInfo;

		public SignPolExtensions signPolExtensions;

		/// <summary>
		/// Labels used in exception messages and in print output; indexes 1 and 4 name the two
		/// required attribute sets.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] elementNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Leaves the object in the same state that decode starts from: no optional data, and both
		/// enumerations at their defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignerRules()
		{
			mandatedCertificateRef = null;
			mandatedCertificateInfo = null;
			init();
		}

		[Throws(new string[]{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging, matchTag consumes the outer tag and yields the content
			// length; otherwise the caller has already read the tag and passes the length in.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Resetting first means an optional element missing from the input keeps its default
			// and not a value left over from an earlier decode.
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// Universal primitive tag 1 (BOOLEAN) is optional, so nothing is thrown when it does
			// not match.
			if (context.matchElemTag(0, 0, 1, elemLength, false))
			{
				externalSignedData = new Asn1Boolean();
				externalSignedData.decode(buffer, true, elemLength.value);
			}
			// Universal constructed tag 16 (SEQUENCE) must follow; its absence throws, naming the
			// element with elementNames[1].
			if (!context.matchElemTag(0, 32, 16, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[1]);
			}
			mandatedSignedAttr = new CMSAttrs();
			mandatedSignedAttr.decode(buffer, true, elemLength.value);
			if (!context.matchElemTag(0, 32, 16, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[4]);
			}
			mandatedUnsignedAttr = new CMSAttrs();
			mandatedUnsignedAttr.decode(buffer, true, elemLength.value);
			// Context-specific constructed [0] wraps an ENUMERATED. The bytes consumed are then
			// checked against the wrapper length.
			if (context.matchElemTag(128, 32, 0, elemLength, true))
			{
				int byteCount = buffer.getByteCount();
				int enumValue = buffer.decodeEnumValue(Asn1Enumerated.EnumeratedTag, true, elemLength.value);
				mandatedCertificateRef = CertRefReq.valueOf(enumValue);
				// For example, a [0] length of 3 around 0A 01 01 consumes exactly 3 bytes and
				// passes. Any other count throws, except when the length is -9999.
				if (buffer.getByteCount() - byteCount != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context.matchElemTag(128, 32, 1, elemLength, true))
			{
				int byteCount2 = buffer.getByteCount();
				int enumValue2 = buffer.decodeEnumValue(Asn1Enumerated.EnumeratedTag, true, elemLength.value);
				mandatedCertificateInfo = CertInfoReq.valueOf(enumValue2);
				if (buffer.getByteCount() - byteCount2 != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context.matchElemTag(128, 32, 2, elemLength, true))
			{
				int byteCount3 = buffer.getByteCount();
				signPolExtensions = new SignPolExtensions();
				signPolExtensions.decode(buffer, true, elemLength.value);
				if (buffer.getByteCount() - byteCount3 != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// If content remains and the next tag is one that this sequence already handled, the
			// element is out of order or repeated. Any other remaining tag is not read here.
			if (!context.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 1) || asn1Tag.equals(0, 32, 16) || asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1) || asn1Tag.equals(128, 32, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[Throws(new string[]{ "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The content is written before its tag and length, and the fields are encoded in
			// reverse order, so the output builds from the end backwards. Each step adds its byte
			// count to totalLength.
			int totalLength = 0;
			int length;
			if (signPolExtensions != null)
			{
				length = signPolExtensions.encode(buffer, true);
				length += buffer.encodeTagAndLength(128, 32, 2, length);
				totalLength += length;
			}
			// Values equal to the defaults are left out, as are nulls, so the [1] and [0] elements
			// appear only when they carry a non-default value.
			if (mandatedCertificateInfo != null && !mandatedCertificateInfo.equals(CertInfoReq.none()))
			{
				length = mandatedCertificateInfo.encode(buffer, true);
				length += buffer.encodeTagAndLength(128, 32, 1, length);
				totalLength += length;
			}
			if (mandatedCertificateRef != null && !mandatedCertificateRef.equals(CertRefReq.signerOnly()))
			{
				length = mandatedCertificateRef.encode(buffer, true);
				length += buffer.encodeTagAndLength(128, 32, 0, length);
				totalLength += length;
			}
			// The two attribute sets are required. Either one being null throws before anything
			// else is written for it.
			if (mandatedUnsignedAttr == null)
			{
				throw new Asn1MissingRequiredException(elementNames[4]);
			}
			length = mandatedUnsignedAttr.encode(buffer, true);
			totalLength += length;
			if (mandatedSignedAttr == null)
			{
				throw new Asn1MissingRequiredException(elementNames[1]);
			}
			length = mandatedSignedAttr.encode(buffer, true);
			totalLength += length;
			if (externalSignedData != null)
			{
				length = externalSignedData.encode(buffer, true);
				totalLength += length;
			}
			// The outer tag and length cover totalLength bytes and are added only when explicit is
			// set.
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// Prints the variable name followed by elementNames[6], then each present field one
			// level deeper, then a closing brace at the original level.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(elementNames[6]).toString());
			if (externalSignedData != null)
			{
				externalSignedData.print(_out, elementNames[2], _level + 1);
			}
			if (mandatedSignedAttr != null)
			{
				mandatedSignedAttr.print(_out, elementNames[1], _level + 1);
			}
			if (mandatedUnsignedAttr != null)
			{
				mandatedUnsignedAttr.print(_out, elementNames[4], _level + 1);
			}
			if (mandatedCertificateRef != null)
			{
				mandatedCertificateRef.print(_out, elementNames[0], _level + 1);
			}
			if (mandatedCertificateInfo != null)
			{
				mandatedCertificateInfo.print(_out, elementNames[5], _level + 1);
			}
			if (signPolExtensions != null)
			{
				signPolExtensions.print(_out, elementNames[3], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void init()
		{
			externalSignedData = null;
			mandatedSignedAttr = null;
			mandatedUnsignedAttr = null;
			// These defaults match the values that encode omits, so an object fresh from init
			// encodes neither [0] nor [1].
			mandatedCertificateRef = CertRefReq.signerOnly();
			mandatedCertificateInfo = CertInfoReq.none();
			signPolExtensions = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignerRules(Asn1Boolean externalSignedData_, CMSAttrs mandatedSignedAttr_, CMSAttrs mandatedUnsignedAttr_, CertRefReq mandatedCertificateRef_, CertInfoReq mandatedCertificateInfo_, SignPolExtensions signPolExtensions_)
		{
			// These fields are assigned again below from the arguments. Nulls passed in stay null,
			// and encode and print then skip those elements.
			mandatedCertificateRef = null;
			mandatedCertificateInfo = null;
			externalSignedData = externalSignedData_;
			mandatedSignedAttr = mandatedSignedAttr_;
			mandatedUnsignedAttr = mandatedUnsignedAttr_;
			mandatedCertificateRef = mandatedCertificateRef_;
			mandatedCertificateInfo = mandatedCertificateInfo_;
			signPolExtensions = signPolExtensions_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignerRules(CMSAttrs mandatedSignedAttr_, CMSAttrs mandatedUnsignedAttr_)
		{
			// This constructor leaves externalSignedData and signPolExtensions null and sets the
			// two enumerations to the same defaults as init.
			mandatedCertificateRef = null;
			mandatedCertificateInfo = null;
			mandatedSignedAttr = mandatedSignedAttr_;
			mandatedUnsignedAttr = mandatedUnsignedAttr_;
			mandatedCertificateRef = CertRefReq.signerOnly();
			mandatedCertificateInfo = CertInfoReq.none();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignerRules(bool externalSignedData_, CMSAttrs mandatedSignedAttr_, CMSAttrs mandatedUnsignedAttr_, CertRefReq mandatedCertificateRef_, CertInfoReq mandatedCertificateInfo_, SignPolExtensions signPolExtensions_)
		{
			mandatedCertificateRef = null;
			mandatedCertificateInfo = null;
			// Wraps the plain bool, so this constructor always yields a BOOLEAN that encode writes
			// out.
			externalSignedData = new Asn1Boolean(externalSignedData_);
			mandatedSignedAttr = mandatedSignedAttr_;
			mandatedUnsignedAttr = mandatedUnsignedAttr_;
			mandatedCertificateRef = mandatedCertificateRef_;
			mandatedCertificateInfo = mandatedCertificateInfo_;
			signPolExtensions = signPolExtensions_;
		}

		/// <summary>
		/// XORs each character with a mask that repeats every five positions, picked by index % 5.
		/// It returns the interned result.
		/// </summary>
		private static string DecodeString(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 29;
					break;
				case 1:
					mask = 118;
					break;
				case 2:
					mask = 114;
					break;
				case 3:
					mask = 118;
					break;
				default:
					mask = 82;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once, before the type is first used. It fills all seven entries of elementNames and
		/// passes SignaturePolicyConstants.EncodedData to Asn1Type.setKey.
		/// </summary>
		static SignerRules()
		{
			string[] array = new string[7];
			array[0] = DecodeString("\u003cút \u0000v=q\u0015h\u001d\u0003\u0015p\u0017r\u0018o\u0000v");
			array[1] = DecodeString("\uffff'\0;");
			array[2] = DecodeString("\u0003c\0ţϾΨѴЄг\u000f\u0003\u0019\r\f\u0016\u0010\u001b\u0016t\u007fa\u0019\u0000\u0003(\u000b*Ͼ\u000b\u00142\nt");
			array[3] = DecodeString("(q\0l\u009a\u0001\u001e\u0005&|\020\0i\u009a\0\u0002\u0013&r\0n\u008c\u0004\u001a\u0018n");
			array[4] = DecodeString("\u0013t\0{\0H3D3\t\b\0̀ύѺѠр\u000b\u0016À\u007f\u0019\f\rt|~zg|2_.51ӳѦӼѤѢ3G\u0011<\u00116\u000b2\b\nѶփӳ՗Ե՜Զ{\u0016\u0017{prnԪՙՓ");
			array[5] = DecodeString("\u0002\u0018w-9t)|#-2\"8$\u007f");
			array[6] = DecodeString("=\r");
			elementNames = array;
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		/// <summary>
		/// Used by .NET serialization; all state handling is passed to the base class.
		/// </summary>
		[HideFromJava]
		protected SignerRules(SerializationInfo d, StreamingContext e)
			: base(d, e)
		{
		}
	}
}
