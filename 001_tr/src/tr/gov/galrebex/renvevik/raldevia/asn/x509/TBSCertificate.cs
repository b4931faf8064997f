using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	/// <summary>
	/// TBSCertificate (RFC 5280 4.1): version [0] EXPLICIT DEFAULT v1, the unique IDs [1]/[2] IMPLICIT, extensions [3] EXPLICIT.
	/// </summary>
	[Serializable]
	public class TBSCertificate : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Version version;
		public Asn1BigInteger serialNumber;
		public AlgorithmIdentifier signature;
		public Name issuer;
		public Validity validity;
		public Name subject;
		public SubjectPublicKeyInfo subjectPublicKeyInfo;
		public Asn1BitString issuerUniqueID;
		public Asn1BitString subjectUniqueID;
		public Extensions extensions;

		public TBSCertificate()
		{
			init();
		}

		public TBSCertificate(Version version_, Asn1BigInteger serialNumber_, AlgorithmIdentifier signature_, Name issuer_, Validity validity_, Name subject_, SubjectPublicKeyInfo subjectPublicKeyInfo_, Asn1BitString issuerUniqueID_, Asn1BitString subjectUniqueID_, Extensions extensions_)
		{
			version = version_;
			serialNumber = serialNumber_;
			signature = signature_;
			issuer = issuer_;
			validity = validity_;
			subject = subject_;
			subjectPublicKeyInfo = subjectPublicKeyInfo_;
			issuerUniqueID = issuerUniqueID_;
			subjectUniqueID = subjectUniqueID_;
			extensions = extensions_;
		}

		public TBSCertificate(Asn1BigInteger serialNumber_, AlgorithmIdentifier signature_, Name issuer_, Validity validity_, Name subject_, SubjectPublicKeyInfo subjectPublicKeyInfo_)
		{
			serialNumber = serialNumber_;
			signature = signature_;
			issuer = issuer_;
			validity = validity_;
			subject = subject_;
			subjectPublicKeyInfo = subjectPublicKeyInfo_;
		}

		public virtual void init()
		{
			version = null;
			serialNumber = null;
			signature = null;
			issuer = null;
			validity = null;
			subject = null;
			subjectPublicKeyInfo = null;
			issuerUniqueID = null;
			subjectUniqueID = null;
			extensions = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				int start = buffer.getByteCount();
				version = new Version();
				version.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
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
				signature = new AlgorithmIdentifier();
				signature.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "signature");
			}

			if (!context.expired() && IsTag(buffer.peekTag(), new short[][] { new short[] { 0, 32, 16 } }))
			{
				issuer = new Name();
				issuer.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "issuer");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				validity = new Validity();
				validity.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "validity");
			}

			if (!context.expired() && IsTag(buffer.peekTag(), new short[][] { new short[] { 0, 32, 16 } }))
			{
				subject = new Name();
				subject.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "subject");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				subjectPublicKeyInfo = new SubjectPublicKeyInfo();
				subjectPublicKeyInfo.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "subjectPublicKeyInfo");
			}

			if (context.matchElemTag(128, 0, 1, elemLen, true))
			{
				issuerUniqueID = new Asn1BitString();
				issuerUniqueID.decode(buffer, false, elemLen.value);
			}

			if (context.matchElemTag(128, 0, 2, elemLen, true))
			{
				subjectUniqueID = new Asn1BitString();
				subjectUniqueID.decode(buffer, false, elemLen.value);
			}

			if (context.matchElemTag(128, 32, 3, elemLen, true))
			{
				int start = buffer.getByteCount();
				extensions = new Extensions();
				extensions.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(128, 32, 0) || tag.equals(0, 0, 2) || tag.equals(0, 32, 16) || tag.equals(0, 32, 16) || tag.equals(0, 32, 16) || tag.equals(0, 32, 16) || tag.equals(0, 32, 16) || tag.equals(128, 0, 1) || tag.equals(128, 0, 2) || tag.equals(128, 32, 3))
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
				elemLen += buffer.encodeTagAndLength(128, 32, 3, elemLen);
				length += elemLen;
			}
			if (subjectUniqueID != null)
			{
				elemLen = subjectUniqueID.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(128, 0, 2, elemLen);
				length += elemLen;
			}
			if (issuerUniqueID != null)
			{
				elemLen = issuerUniqueID.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(128, 0, 1, elemLen);
				length += elemLen;
			}
			if (subjectPublicKeyInfo != null)
			{
				elemLen = subjectPublicKeyInfo.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("subjectPublicKeyInfo");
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
			if (validity != null)
			{
				elemLen = validity.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("validity");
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
			if (signature != null)
			{
				elemLen = signature.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("signature");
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
			if (version != null)
			{
				elemLen = version.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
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
			if (serialNumber != null)
			{
				serialNumber.print(_out, "serialNumber", _level + 1);
			}
			if (signature != null)
			{
				signature.print(_out, "signature", _level + 1);
			}
			if (issuer != null)
			{
				issuer.print(_out, "issuer", _level + 1);
			}
			if (validity != null)
			{
				validity.print(_out, "validity", _level + 1);
			}
			if (subject != null)
			{
				subject.print(_out, "subject", _level + 1);
			}
			if (subjectPublicKeyInfo != null)
			{
				subjectPublicKeyInfo.print(_out, "subjectPublicKeyInfo", _level + 1);
			}
			if (issuerUniqueID != null)
			{
				issuerUniqueID.print(_out, "issuerUniqueID", _level + 1);
			}
			if (subjectUniqueID != null)
			{
				subjectUniqueID.print(_out, "subjectUniqueID", _level + 1);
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
			TBSCertificate other = obj as TBSCertificate;
			if (other == null)
			{
				return false;
			}
			if (version == null ? other.version != null : !version.equals(other.version))
			{
				return false;
			}
			if (serialNumber == null ? other.serialNumber != null : !serialNumber.equals(other.serialNumber))
			{
				return false;
			}
			if (signature == null ? other.signature != null : !signature.equals(other.signature))
			{
				return false;
			}
			if (issuer == null ? other.issuer != null : !issuer.equals(other.issuer))
			{
				return false;
			}
			if (validity == null ? other.validity != null : !validity.equals(other.validity))
			{
				return false;
			}
			if (subject == null ? other.subject != null : !subject.equals(other.subject))
			{
				return false;
			}
			if (subjectPublicKeyInfo == null ? other.subjectPublicKeyInfo != null : !subjectPublicKeyInfo.equals(other.subjectPublicKeyInfo))
			{
				return false;
			}
			if (issuerUniqueID == null ? other.issuerUniqueID != null : !issuerUniqueID.equals(other.issuerUniqueID))
			{
				return false;
			}
			if (subjectUniqueID == null ? other.subjectUniqueID != null : !subjectUniqueID.equals(other.subjectUniqueID))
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
			if (serialNumber != null)
			{
				hash = 31 * hash + serialNumber.hashCode();
			}
			if (signature != null)
			{
				hash = 31 * hash + signature.hashCode();
			}
			if (issuer != null)
			{
				hash = 31 * hash + issuer.hashCode();
			}
			if (validity != null)
			{
				hash = 31 * hash + validity.hashCode();
			}
			if (subject != null)
			{
				hash = 31 * hash + subject.hashCode();
			}
			if (subjectPublicKeyInfo != null)
			{
				hash = 31 * hash + subjectPublicKeyInfo.hashCode();
			}
			if (issuerUniqueID != null)
			{
				hash = 31 * hash + issuerUniqueID.hashCode();
			}
			if (subjectUniqueID != null)
			{
				hash = 31 * hash + subjectUniqueID.hashCode();
			}
			if (extensions != null)
			{
				hash = 31 * hash + extensions.hashCode();
			}
			return hash;
		}

		static TBSCertificate()
		{
			Asn1Type.setKey(EncodingKeys.meq);
		}

		[HideFromJava]
		protected TBSCertificate(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
