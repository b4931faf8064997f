using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// KeyAgreeRecipientInfo (RFC 5652 6.2.2): originator [0] EXPLICIT, ukm [1] EXPLICIT OPTIONAL.
	/// </summary>
	[Serializable]
	public class KeyAgreeRecipientInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CMSVersion version;
		public OriginatorIdentifierOrKey originator;
		public Asn1OctetString ukm;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm;
		public RecipientEncryptedKeys recipientEncryptedKeys;

		public KeyAgreeRecipientInfo()
		{
			init();
		}

		public KeyAgreeRecipientInfo(CMSVersion version_, OriginatorIdentifierOrKey originator_, Asn1OctetString ukm_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm_, RecipientEncryptedKeys recipientEncryptedKeys_)
		{
			version = version_;
			originator = originator_;
			ukm = ukm_;
			keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
			recipientEncryptedKeys = recipientEncryptedKeys_;
		}

		public KeyAgreeRecipientInfo(CMSVersion version_, OriginatorIdentifierOrKey originator_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm_, RecipientEncryptedKeys recipientEncryptedKeys_)
		{
			version = version_;
			originator = originator_;
			keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
			recipientEncryptedKeys = recipientEncryptedKeys_;
		}

		public virtual void init()
		{
			version = null;
			originator = null;
			ukm = null;
			keyEncryptionAlgorithm = null;
			recipientEncryptedKeys = null;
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
				int start = buffer.getByteCount();
				originator = new OriginatorIdentifierOrKey();
				originator.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "originator");
			}

			if (context.matchElemTag(128, 32, 1, elemLen, true))
			{
				int start = buffer.getByteCount();
				ukm = new Asn1OctetString();
				ukm.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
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

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				recipientEncryptedKeys = new RecipientEncryptedKeys();
				recipientEncryptedKeys.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "recipientEncryptedKeys");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(128, 32, 0) || tag.equals(128, 32, 1) || tag.equals(0, 32, 16) || tag.equals(0, 32, 16))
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
			if (recipientEncryptedKeys != null)
			{
				elemLen = recipientEncryptedKeys.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("recipientEncryptedKeys");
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
			if (ukm != null)
			{
				elemLen = ukm.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 1, elemLen);
				length += elemLen;
			}
			if (originator != null)
			{
				elemLen = originator.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("originator");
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
			if (originator != null)
			{
				originator.print(_out, "originator", _level + 1);
			}
			if (ukm != null)
			{
				ukm.print(_out, "ukm", _level + 1);
			}
			if (keyEncryptionAlgorithm != null)
			{
				keyEncryptionAlgorithm.print(_out, "keyEncryptionAlgorithm", _level + 1);
			}
			if (recipientEncryptedKeys != null)
			{
				recipientEncryptedKeys.print(_out, "recipientEncryptedKeys", _level + 1);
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
			KeyAgreeRecipientInfo other = obj as KeyAgreeRecipientInfo;
			if (other == null)
			{
				return false;
			}
			if (version == null ? other.version != null : !version.equals(other.version))
			{
				return false;
			}
			if (originator == null ? other.originator != null : !originator.equals(other.originator))
			{
				return false;
			}
			if (ukm == null ? other.ukm != null : !ukm.equals(other.ukm))
			{
				return false;
			}
			if (keyEncryptionAlgorithm == null ? other.keyEncryptionAlgorithm != null : !keyEncryptionAlgorithm.equals(other.keyEncryptionAlgorithm))
			{
				return false;
			}
			if (recipientEncryptedKeys == null ? other.recipientEncryptedKeys != null : !recipientEncryptedKeys.equals(other.recipientEncryptedKeys))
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
			if (originator != null)
			{
				hash = 31 * hash + originator.hashCode();
			}
			if (ukm != null)
			{
				hash = 31 * hash + ukm.hashCode();
			}
			if (keyEncryptionAlgorithm != null)
			{
				hash = 31 * hash + keyEncryptionAlgorithm.hashCode();
			}
			if (recipientEncryptedKeys != null)
			{
				hash = 31 * hash + recipientEncryptedKeys.hashCode();
			}
			return hash;
		}

		static KeyAgreeRecipientInfo()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected KeyAgreeRecipientInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
