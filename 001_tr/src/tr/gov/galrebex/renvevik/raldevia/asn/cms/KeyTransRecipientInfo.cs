using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// KeyTransRecipientInfo (RFC 5652 6.2.1).
	/// </summary>
	[Serializable]
	public class KeyTransRecipientInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CMSVersion version;
		public RecipientIdentifier rid;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm;
		public Asn1OctetString encryptedKey;

		public KeyTransRecipientInfo()
		{
			init();
		}

		public KeyTransRecipientInfo(CMSVersion version_, RecipientIdentifier rid_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm_, Asn1OctetString encryptedKey_)
		{
			version = version_;
			rid = rid_;
			keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
			encryptedKey = encryptedKey_;
		}

		public virtual void init()
		{
			version = null;
			rid = null;
			keyEncryptionAlgorithm = null;
			encryptedKey = null;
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

			if (!context.expired() && IsTag(buffer.peekTag(), new short[][] { new short[] { 0, 32, 16 }, new short[] { 128, 0, 0 } }))
			{
				rid = new RecipientIdentifier();
				rid.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "rid");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				keyEncryptionAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				keyEncryptionAlgorithm.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "keyEncryptionAlgorithm");
			}

			if (context.matchElemTag(0, 0, 4, elemLen, false))
			{
				encryptedKey = new Asn1OctetString();
				encryptedKey.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "encryptedKey");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(0, 32, 16) || tag.equals(128, 0, 0) || tag.equals(0, 32, 16) || tag.equals(0, 0, 4))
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
			if (encryptedKey != null)
			{
				elemLen = encryptedKey.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("encryptedKey");
			}
			if (keyEncryptionAlgorithm != null)
			{
				elemLen = keyEncryptionAlgorithm.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("keyEncryptionAlgorithm");
			}
			if (rid != null)
			{
				elemLen = rid.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("rid");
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
			if (rid != null)
			{
				rid.print(_out, "rid", _level + 1);
			}
			if (keyEncryptionAlgorithm != null)
			{
				keyEncryptionAlgorithm.print(_out, "keyEncryptionAlgorithm", _level + 1);
			}
			if (encryptedKey != null)
			{
				encryptedKey.print(_out, "encryptedKey", _level + 1);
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
			KeyTransRecipientInfo other = obj as KeyTransRecipientInfo;
			if (other == null)
			{
				return false;
			}
			if (version == null ? other.version != null : !version.equals(other.version))
			{
				return false;
			}
			if (rid == null ? other.rid != null : !rid.equals(other.rid))
			{
				return false;
			}
			if (keyEncryptionAlgorithm == null ? other.keyEncryptionAlgorithm != null : !keyEncryptionAlgorithm.equals(other.keyEncryptionAlgorithm))
			{
				return false;
			}
			if (encryptedKey == null ? other.encryptedKey != null : !encryptedKey.equals(other.encryptedKey))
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
			if (rid != null)
			{
				hash = 31 * hash + rid.hashCode();
			}
			if (keyEncryptionAlgorithm != null)
			{
				hash = 31 * hash + keyEncryptionAlgorithm.hashCode();
			}
			if (encryptedKey != null)
			{
				hash = 31 * hash + encryptedKey.hashCode();
			}
			return hash;
		}

		static KeyTransRecipientInfo()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected KeyTransRecipientInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
