/*
 * Defines two ASN.1 types with BER decoding and encoding. SigningCertificateV2 is a sequence with
 * a required certs element and an optional policies element. Its decode reads the elements in that
 * order and rejects a missing certs or an extra sequence element. Its encode writes policies
 * before certs and then its own tag, which suits a buffer filled from its end.
 * TimestampedCertsCRLs passes all of its construction, decoding and encoding to ContentInfo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class SigningCertificateV2 : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public _SeqOfESSCertIDv2 certs;

		public _SeqOfPolicyInformation policies;

		/// <summary>
		/// Masked names decoded once by the static constructor: index 0 labels certs in errors and
		/// printing, 1 labels policies, and 2 is appended to the variable name in the printed
		/// header.
		/// </summary>
		private static readonly string[] FieldNames;

		static SigningCertificateV2()
		{
			string[] names = new string[3];
			names[0] = Unmask("rY-4F");
			names[1] = Unmask("aS3)VxY,");
			names[2] = Unmask("1G");
			FieldNames = names;
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		/// <summary>
		/// XORs each character with a key cycling through five values by position (index 7 gives 7
		/// % 5 = 2, so key 95), then interns the result.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 17;
					break;
				case 1:
					key = 60;
					break;
				case 2:
					key = 95;
					break;
				case 3:
					key = 64;
					break;
				default:
					key = 53;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Both fields start null, so a required certs must be set before encode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningCertificateV2()
		{
			ClearFields();
		}

		public virtual void ClearFields()
		{
			certs = null;
			policies = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningCertificateV2(_SeqOfESSCertIDv2 certs_, _SeqOfPolicyInformation policies_)
		{
			certs = certs_;
			policies = policies_;
		}

		/// <summary>
		/// Leaves policies null, so encode omits it and print skips it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningCertificateV2(_SeqOfESSCertIDv2 certs_)
		{
			certs = certs_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging the outer tag is matched here and its length used; otherwise
			// the caller's implicitLength bounds the context.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			ClearFields();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// Certs is required: the next element must carry the universal constructed tag 16
			// (SEQUENCE), or decoding fails naming FieldNames[0].
			if (!context.matchElemTag(0, 32, 16, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, FieldNames[0]);
			}
			certs = new _SeqOfESSCertIDv2();
			certs.decode(buffer, true, elemLength.value);
			// A nonzero CMSVersion.ValidationFlag fails decoding as if certs were missing, even
			// after certs has decoded.
			if (CMSVersion.ValidationFlag != 0)
			{
				throw new Asn1MissingRequiredException(buffer, FieldNames[0]);
			}
			// Policies is optional and is decoded only when another SEQUENCE tag follows;
			// otherwise it stays null from ClearFields.
			if (context.matchElemTag(0, 32, 16, elemLength, false))
			{
				policies = new _SeqOfPolicyInformation();
				policies.decode(buffer, true, elemLength.value);
			}
			// If bytes remain and the next tag is yet another SEQUENCE, the element is out of
			// place and Asn1SeqOrderException is thrown.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// When the matched length is -9999, a closing tag is matched after the contents.
			if (@explicit && length == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			// Policies is written first because content is written ahead of what precedes it,
			// which is also why the tag and length come last.
			if (policies != null)
			{
				int elemLength = policies.encode(buffer, true);
				length += elemLength;
			}
			if (certs == null)
			{
				throw new Asn1MissingRequiredException(FieldNames[0]);
			}
			length += certs.encode(buffer, true);
			if (CMSVersion.ValidationFlag != 0)
			{
				throw new Asn1MissingRequiredException(FieldNames[0]);
			}
			// The tag and length are added only for explicit encoding; the returned total includes
			// their bytes.
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(FieldNames[2]).toString());
			if (certs != null)
			{
				certs.print(_out, FieldNames[0], _level + 1);
			}
			if (policies != null)
			{
				policies.print(_out, FieldNames[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		[HideFromJava]
		protected SigningCertificateV2(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class TimestampedCertsCRLs : ContentInfo
	{
		private const long serialVersionUID = 55L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimestampedCertsCRLs()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimestampedCertsCRLs(Asn1ObjectIdentifier contentType_, Asn1OpenType content_)
			: base(contentType_, content_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimestampedCertsCRLs(int[] contentType_, Asn1OpenType content_)
			: base(contentType_, content_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			base.decode(buffer, @explicit, implicitLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			return base.encode(buffer, @explicit);
		}

		/// <summary>
		/// ContentInfo.WarmUp runs before the key is set.
		/// </summary>
		static TimestampedCertsCRLs()
		{
			ContentInfo.WarmUp();
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected TimestampedCertsCRLs(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
