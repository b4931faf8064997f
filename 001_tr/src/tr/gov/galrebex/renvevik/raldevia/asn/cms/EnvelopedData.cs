using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// EnvelopedData (RFC 5652 6.1).
	/// </summary>
	[Serializable]
	public class EnvelopedData : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CMSVersion version;
		public OriginatorInfo originatorInfo;
		public RecipientInfos recipientInfos;
		public EncryptedContentInfo encryptedContentInfo;
		public UnprotectedAttributes unprotectedAttrs;

		public EnvelopedData()
		{
			init();
		}

		public EnvelopedData(CMSVersion version_, OriginatorInfo originatorInfo_, RecipientInfos recipientInfos_, EncryptedContentInfo encryptedContentInfo_, UnprotectedAttributes unprotectedAttrs_)
		{
			version = version_;
			originatorInfo = originatorInfo_;
			recipientInfos = recipientInfos_;
			encryptedContentInfo = encryptedContentInfo_;
			unprotectedAttrs = unprotectedAttrs_;
		}

		public EnvelopedData(CMSVersion version_, RecipientInfos recipientInfos_, EncryptedContentInfo encryptedContentInfo_)
		{
			version = version_;
			recipientInfos = recipientInfos_;
			encryptedContentInfo = encryptedContentInfo_;
		}

		public virtual void init()
		{
			version = null;
			originatorInfo = null;
			recipientInfos = null;
			encryptedContentInfo = null;
			unprotectedAttrs = null;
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
				version = new CMSVersion();
				version.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "version");
			}

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				originatorInfo = new OriginatorInfo();
				originatorInfo.decode(buffer, false, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}

			if (context.matchElemTag(0, 32, 17, elemLen, false))
			{
				recipientInfos = new RecipientInfos();
				recipientInfos.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "recipientInfos");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				encryptedContentInfo = new EncryptedContentInfo();
				encryptedContentInfo.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "encryptedContentInfo");
			}

			if (context.matchElemTag(128, 32, 1, elemLen, true))
			{
				unprotectedAttrs = new UnprotectedAttributes();
				unprotectedAttrs.decode(buffer, false, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(128, 32, 0) || tag.equals(0, 32, 17) || tag.equals(0, 32, 16) || tag.equals(128, 32, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			int elemLen;
			if (unprotectedAttrs != null)
			{
				elemLen = unprotectedAttrs.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(128, 32, 1, elemLen);
				length += elemLen;
			}
			if (encryptedContentInfo != null)
			{
				elemLen = encryptedContentInfo.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("encryptedContentInfo");
			}
			if (recipientInfos != null)
			{
				elemLen = recipientInfos.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("recipientInfos");
			}
			if (originatorInfo != null)
			{
				elemLen = originatorInfo.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			if (version != null)
			{
				elemLen = version.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("version");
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
			if (originatorInfo != null)
			{
				originatorInfo.print(_out, "originatorInfo", _level + 1);
			}
			if (recipientInfos != null)
			{
				recipientInfos.print(_out, "recipientInfos", _level + 1);
			}
			if (encryptedContentInfo != null)
			{
				encryptedContentInfo.print(_out, "encryptedContentInfo", _level + 1);
			}
			if (unprotectedAttrs != null)
			{
				unprotectedAttrs.print(_out, "unprotectedAttrs", _level + 1);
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
			EnvelopedData other = obj as EnvelopedData;
			if (other == null)
			{
				return false;
			}
			if (version == null ? other.version != null : !version.equals(other.version))
			{
				return false;
			}
			if (originatorInfo == null ? other.originatorInfo != null : !originatorInfo.equals(other.originatorInfo))
			{
				return false;
			}
			if (recipientInfos == null ? other.recipientInfos != null : !recipientInfos.equals(other.recipientInfos))
			{
				return false;
			}
			if (encryptedContentInfo == null ? other.encryptedContentInfo != null : !encryptedContentInfo.equals(other.encryptedContentInfo))
			{
				return false;
			}
			if (unprotectedAttrs == null ? other.unprotectedAttrs != null : !unprotectedAttrs.equals(other.unprotectedAttrs))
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
			if (originatorInfo != null)
			{
				hash = 31 * hash + originatorInfo.hashCode();
			}
			if (recipientInfos != null)
			{
				hash = 31 * hash + recipientInfos.hashCode();
			}
			if (encryptedContentInfo != null)
			{
				hash = 31 * hash + encryptedContentInfo.hashCode();
			}
			if (unprotectedAttrs != null)
			{
				hash = 31 * hash + unprotectedAttrs.hashCode();
			}
			return hash;
		}

		static EnvelopedData()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected EnvelopedData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
