using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	/// <summary>
	/// AttributeCertificateInfoV1 (RFC 3281 appendix B): the X.509-1997 attribute certificate body; version DEFAULT v1.
	/// </summary>
	[Serializable]
	public class AttributeCertificateInfoV1 : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public AttCertVersionV1 version;
		public AttributeCertificateInfoV1_subject subject;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames issuer;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signature;
		public Asn1BigInteger serialNumber;
		public AttCertValidityPeriod attCertValidityPeriod;
		public _SeqOfAttribute attributes;
		public Asn1BitString issuerUniqueID;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions;

		public AttributeCertificateInfoV1()
		{
			init();
		}

		public AttributeCertificateInfoV1(AttCertVersionV1 version_, AttributeCertificateInfoV1_subject subject_, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames issuer_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signature_, Asn1BigInteger serialNumber_, AttCertValidityPeriod attCertValidityPeriod_, _SeqOfAttribute attributes_, Asn1BitString issuerUniqueID_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions_)
		{
			version = version_;
			subject = subject_;
			issuer = issuer_;
			signature = signature_;
			serialNumber = serialNumber_;
			attCertValidityPeriod = attCertValidityPeriod_;
			attributes = attributes_;
			issuerUniqueID = issuerUniqueID_;
			extensions = extensions_;
		}

		public AttributeCertificateInfoV1(AttributeCertificateInfoV1_subject subject_, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames issuer_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signature_, Asn1BigInteger serialNumber_, AttCertValidityPeriod attCertValidityPeriod_, _SeqOfAttribute attributes_)
		{
			subject = subject_;
			issuer = issuer_;
			signature = signature_;
			serialNumber = serialNumber_;
			attCertValidityPeriod = attCertValidityPeriod_;
			attributes = attributes_;
		}

		public virtual void init()
		{
			version = null;
			subject = null;
			issuer = null;
			signature = null;
			serialNumber = null;
			attCertValidityPeriod = null;
			attributes = null;
			issuerUniqueID = null;
			extensions = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				version = new AttCertVersionV1();
				version.decode(buffer, true, elemLen.value);
			}

			if (!context.expired() && IsTag(buffer.peekTag(), new short[][] { new short[] { 128, 32, 0 }, new short[] { 128, 32, 1 } }))
			{
				subject = new AttributeCertificateInfoV1_subject();
				subject.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "subject");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				issuer = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
				issuer.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "issuer");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				signature = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				signature.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "signature");
			}

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				serialNumber = new Asn1BigInteger();
				serialNumber.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "serialNumber");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				attCertValidityPeriod = new AttCertValidityPeriod();
				attCertValidityPeriod.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "attCertValidityPeriod");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				attributes = new _SeqOfAttribute();
				attributes.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "attributes");
			}

			if (context.matchElemTag(0, 0, 3, elemLen, false))
			{
				issuerUniqueID = new Asn1BitString();
				issuerUniqueID.decode(buffer, true, elemLen.value);
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				extensions = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions();
				extensions.decode(buffer, true, elemLen.value);
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(128, 32, 0) || tag.equals(128, 32, 1) || tag.equals(0, 32, 16) || tag.equals(0, 32, 16) || tag.equals(0, 0, 2) || tag.equals(0, 32, 16) || tag.equals(0, 32, 16) || tag.equals(0, 0, 3) || tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		private static bool IsTag(Asn1Tag tag, short[][] tags)
		{
			foreach (short[] t in tags)
			{
				if (tag.equals(t[0], t[1], t[2]))
				{
					return true;
				}
			}
			return false;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			int elemLen;
			if (extensions != null)
			{
				elemLen = extensions.encode(buffer, true);
				length += elemLen;
			}
			if (issuerUniqueID != null)
			{
				elemLen = issuerUniqueID.encode(buffer, true);
				length += elemLen;
			}
			if (attributes != null)
			{
				elemLen = attributes.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("attributes");
			}
			if (attCertValidityPeriod != null)
			{
				elemLen = attCertValidityPeriod.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("attCertValidityPeriod");
			}
			if (serialNumber != null)
			{
				elemLen = serialNumber.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("serialNumber");
			}
			if (signature != null)
			{
				elemLen = signature.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("signature");
			}
			if (issuer != null)
			{
				elemLen = issuer.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("issuer");
			}
			if (subject != null)
			{
				elemLen = subject.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("subject");
			}
			if (version != null)
			{
				elemLen = version.encode(buffer, true);
				length += elemLen;
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
			}
			return length;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + " {");
			if (version != null)
			{
				version.print(_out, "version", _level + 1);
			}
			if (subject != null)
			{
				subject.print(_out, "subject", _level + 1);
			}
			if (issuer != null)
			{
				issuer.print(_out, "issuer", _level + 1);
			}
			if (signature != null)
			{
				signature.print(_out, "signature", _level + 1);
			}
			if (serialNumber != null)
			{
				serialNumber.print(_out, "serialNumber", _level + 1);
			}
			if (attCertValidityPeriod != null)
			{
				attCertValidityPeriod.print(_out, "attCertValidityPeriod", _level + 1);
			}
			if (attributes != null)
			{
				attributes.print(_out, "attributes", _level + 1);
			}
			if (issuerUniqueID != null)
			{
				issuerUniqueID.print(_out, "issuerUniqueID", _level + 1);
			}
			if (extensions != null)
			{
				extensions.print(_out, "extensions", _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			AttributeCertificateInfoV1 other = obj as AttributeCertificateInfoV1;
			if (other == null)
			{
				return false;
			}
			if (version == null ? other.version != null : !version.equals(other.version))
			{
				return false;
			}
			if (subject == null ? other.subject != null : !subject.equals(other.subject))
			{
				return false;
			}
			if (issuer == null ? other.issuer != null : !issuer.equals(other.issuer))
			{
				return false;
			}
			if (signature == null ? other.signature != null : !signature.equals(other.signature))
			{
				return false;
			}
			if (serialNumber == null ? other.serialNumber != null : !serialNumber.equals(other.serialNumber))
			{
				return false;
			}
			if (attCertValidityPeriod == null ? other.attCertValidityPeriod != null : !attCertValidityPeriod.equals(other.attCertValidityPeriod))
			{
				return false;
			}
			if (attributes == null ? other.attributes != null : !attributes.equals(other.attributes))
			{
				return false;
			}
			if (issuerUniqueID == null ? other.issuerUniqueID != null : !issuerUniqueID.equals(other.issuerUniqueID))
			{
				return false;
			}
			if (extensions == null ? other.extensions != null : !extensions.equals(other.extensions))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (version != null)
			{
				hash = 31 * hash + version.hashCode();
			}
			if (subject != null)
			{
				hash = 31 * hash + subject.hashCode();
			}
			if (issuer != null)
			{
				hash = 31 * hash + issuer.hashCode();
			}
			if (signature != null)
			{
				hash = 31 * hash + signature.hashCode();
			}
			if (serialNumber != null)
			{
				hash = 31 * hash + serialNumber.hashCode();
			}
			if (attCertValidityPeriod != null)
			{
				hash = 31 * hash + attCertValidityPeriod.hashCode();
			}
			if (attributes != null)
			{
				hash = 31 * hash + attributes.hashCode();
			}
			if (issuerUniqueID != null)
			{
				hash = 31 * hash + issuerUniqueID.hashCode();
			}
			if (extensions != null)
			{
				hash = 31 * hash + extensions.hashCode();
			}
			return hash;
		}

		static AttributeCertificateInfoV1()
		{
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected AttributeCertificateInfoV1(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
