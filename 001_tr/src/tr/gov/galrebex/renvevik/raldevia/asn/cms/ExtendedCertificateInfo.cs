/*
 * Models an ASN.1 SEQUENCE with three required fields (a CMS version, an X.509 certificate and an
 * attribute set) and converts it to and from BER through the Asn1Type runtime. decode reads the
 * fields in the order version, certificate, attributes, and throws if any one is missing. encode
 * writes them in reverse order and then adds the SEQUENCE header. The static constructor passes a
 * shared byte key to Asn1Type before the class is first used. The string table A, built by Decode,
 * supplies the field labels used in errors and by print.
 */
using System;
using System.Text;
using java.io;
using com.garlabex.asn1j.runtime;
using System.Runtime.Serialization;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class ExtendedCertificateInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public CMSVersion version;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate certificate;

		public UnauthAttributes attributes;

		/// <summary>
		/// A[0] to A[2] label version, certificate and attributes in missing-field exceptions and
		/// in print. A[3] is appended to the variable name on print's first line.
		/// </summary>
		private static readonly string[] A = new string[] { Decode("n*v\u001E\u0001w!"), Decode("\u2404?2 9)\u007f=\0031!)\u001dmm=8\u001b6>'\u0011-7&\\6<<"), Decode("\u2404?2 =3q\u0013\u0001?+ m25&6j&&5!"), Decode("84") };

		static ExtendedCertificateInfo()
		{
			Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.CmsConstants.ConstantBytes);
		}

		/// <summary>
		/// Each char is XORed with a mask chosen by its index mod 5 (24, 79, 4, 109, 104). Index 6,
		/// for example, gets 6 % 5 = 1, so its mask is 79. Because XOR undoes itself, applying the
		/// same masks twice restores the input. The result is interned.
		/// </summary>
		private static string Decode(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 24;
						break;
					case 1:
						mask = 79;
						break;
					case 2:
						mask = 4;
						break;
					case 3:
						mask = 109;
						break;
					default:
						mask = 104;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		public ExtendedCertificateInfo()
		{
			init();
		}

		/// <summary>
		/// decode calls this before reading, so fields from an earlier decode never survive into
		/// the new result.
		/// </summary>
		public virtual void init()
		{
			version = null;
			certificate = null;
			attributes = null;
		}

		public ExtendedCertificateInfo(tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion version_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate certificate_, tr.gov.galrebex.renvevik.raldevia.asn.cms.UnauthAttributes attributes_)
		{
			version = version_;
			certificate = certificate_;
			attributes = attributes_;
		}

		public ExtendedCertificateInfo(long version_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate certificate_, tr.gov.galrebex.renvevik.raldevia.asn.cms.UnauthAttributes attributes_)
		{
			// The numeric overload wraps the raw value in a new CMSVersion.
			version = new CMSVersion(version_);
			certificate = certificate_;
			attributes = attributes_;
		}

		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		/// <exception cref="java.io.IOException"></exception>
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int explicit_Renamed = (@explicit ? 1 : 0);
			int elemLen_Renamed;
			try
			{
				// With explicit tagging, the outer SEQUENCE tag is read here and its length is
				// used. Otherwise the caller's implicitLength bounds the content.
				elemLen_Renamed = explicit_Renamed != 0 ? matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag
					.SEQUENCE) : implicitLength;
			}
			catch (Asn1Exception e)
			{
				throw;
			}
			init();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext
				(buffer, elemLen_Renamed);
			com.garlabex.asn1j.runtime.IntHolder lenHolder = new com.garlabex.asn1j.runtime.IntHolder
				();
			try
			{
				// Universal primitive tag 2 (INTEGER) must come first. A mismatch means the
				// required version is absent.
				if (context.matchElemTag(0, 0x00, 2, lenHolder, false) != false)
				{
					try
					{
						version = new CMSVersion();
						version.decode(buffer, true, lenHolder.value);
					}
					catch (Asn1Exception e)
					{
						throw;
					}
				}
				else
				{
					throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
				}
			}
			catch (Asn1Exception e)
			{
				throw;
			}
			try
			{
				// Constructed tag 16 (SEQUENCE) must hold the certificate.
				if (context.matchElemTag(0, 0x20, 16, lenHolder, false) != false)
				{
					try
					{
						certificate = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate
							();
						certificate.decode(buffer, true, lenHolder.value);
					}
					catch (Asn1Exception e)
					{
						throw;
					}
				}
				else
				{
					throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[
						1]);
				}
			}
			catch (Asn1Exception e)
			{
				throw;
			}
			try
			{
				// Constructed tag 17 (SET) must hold the attributes.
				if (context.matchElemTag(0, 0x20, 17, lenHolder, false) != false)
				{
					try
					{
						attributes = new UnauthAttributes();
						attributes.decode(buffer, true, lenHolder.value);
					}
					catch (Asn1Exception e)
					{
						throw;
					}
				}
				else
				{
					throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[
						2]);
				}
			}
			catch (Asn1Exception e)
			{
				throw;
			}
			// Leftover content that starts with one of the three field tags is a field out of
			// order, so it raises Asn1SeqOrderException.
			if (!context.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				try
				{
					if (tag.equals((short)0, (short)0, 2) || tag.equals((short)0, (short)0x20, 16) || 
						tag.equals((short)0, (short)0x20, 17))
					{
						throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
					}
				}
				catch (Asn1Exception e)
				{
					throw;
				}
			}
			// When the explicit length came back as -9999, an end-of-contents tag must follow the
			// fields and is consumed here.
			if (explicit_Renamed != 0 && elemLen_Renamed == -9999)
			{
				try
				{
					matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC);
				}
				catch (Asn1Exception e)
				{
					throw;
				}
			}
		}

		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool
			 @explicit)
		{
			int explicit_Renamed = (@explicit ? 1 : 0);
			int totalLen_Renamed = 0;
			int encodeLen_Renamed;
			// Fields are encoded last to first, and the header is added only once totalLen is
			// known. Each missing field throws instead of being skipped.
			if (attributes != null)
			{
				encodeLen_Renamed = attributes.encode(buffer, true);
				totalLen_Renamed += encodeLen_Renamed;
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[2]);
			}
			if (certificate != null)
			{
				encodeLen_Renamed = certificate.encode(buffer, true);
				totalLen_Renamed += encodeLen_Renamed;
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[1]);
			}
			if (version != null)
			{
				encodeLen_Renamed = version.encode(buffer, true);
				totalLen_Renamed += encodeLen_Renamed;
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
			}
			if (explicit_Renamed > 0)
			{
				// Example: if attributes take 10 bytes, the certificate 300 and the version 3,
				// then totalLen is 313. A 1-byte tag plus a 3-byte long-form length gives 317.
				totalLen_Renamed += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE
					, totalLen_Renamed);
			}
			return totalLen_Renamed;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			try
			{
				indent(_out, _level);
				_out.println(new StringBuilder().Append(_varName).Append(A[3]).ToString());
				// Null fields are simply left out of the printout, unlike encode, which rejects
				// them.
				if (version != null)
				{
					version.print(_out, A[0], _level + 1);
				}
				if (certificate != null)
				{
					certificate.print(_out, A[1], _level + 1);
				}
				if (attributes != null)
				{
					attributes.print(_out, A[2], _level + 1);
				}
				indent(_out, _level);
				_out.println("}");
			}
			catch (com.garlabex.asn1j.runtime.Asn1MissingRequiredException e)
			{
				throw;
			}
		}

		protected ExtendedCertificateInfo(SerializationInfo info, StreamingContext context
			)
			: base(info, context)
		{
		}
	}
}
