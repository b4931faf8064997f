using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	/// <summary>
	/// CertifiedKeyPair (RFC 4210 5.3.4).
	/// </summary>
	[Serializable]
	public class CertifiedKeyPair : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CertOrEncCert certOrEncCert;
		public tr.gov.galrebex.renvevik.raldevia.asn.crmf.EncryptedValue privateKey;
		public tr.gov.galrebex.renvevik.raldevia.asn.crmf.PKIPublicationInfo publicationInfo;

		public CertifiedKeyPair()
		{
			init();
		}

		public CertifiedKeyPair(CertOrEncCert certOrEncCert_, tr.gov.galrebex.renvevik.raldevia.asn.crmf.EncryptedValue privateKey_, tr.gov.galrebex.renvevik.raldevia.asn.crmf.PKIPublicationInfo publicationInfo_)
		{
			certOrEncCert = certOrEncCert_;
			privateKey = privateKey_;
			publicationInfo = publicationInfo_;
		}

		public CertifiedKeyPair(CertOrEncCert certOrEncCert_)
		{
			certOrEncCert = certOrEncCert_;
		}

		public virtual void init()
		{
			certOrEncCert = null;
			privateKey = null;
			publicationInfo = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (!context.expired() && IsTag(buffer.peekTag(), new short[][] { new short[] { 128, 32, 0 }, new short[] { 128, 32, 1 } }))
			{
				certOrEncCert = new CertOrEncCert();
				certOrEncCert.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "certOrEncCert");
			}

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				int start = buffer.getByteCount();
				privateKey = new tr.gov.galrebex.renvevik.raldevia.asn.crmf.EncryptedValue();
				privateKey.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.matchElemTag(128, 32, 1, elemLen, true))
			{
				int start = buffer.getByteCount();
				publicationInfo = new tr.gov.galrebex.renvevik.raldevia.asn.crmf.PKIPublicationInfo();
				publicationInfo.decode(buffer, true, elemLen.value);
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
				if (tag.equals(128, 32, 0) || tag.equals(128, 32, 1) || tag.equals(128, 32, 0) || tag.equals(128, 32, 1))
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
			if (publicationInfo != null)
			{
				elemLen = publicationInfo.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 1, elemLen);
				length += elemLen;
			}
			if (privateKey != null)
			{
				elemLen = privateKey.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			if (certOrEncCert != null)
			{
				elemLen = certOrEncCert.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("certOrEncCert");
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
			if (certOrEncCert != null)
			{
				certOrEncCert.print(_out, "certOrEncCert", _level + 1);
			}
			if (privateKey != null)
			{
				privateKey.print(_out, "privateKey", _level + 1);
			}
			if (publicationInfo != null)
			{
				publicationInfo.print(_out, "publicationInfo", _level + 1);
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
			CertifiedKeyPair other = obj as CertifiedKeyPair;
			if (other == null)
			{
				return false;
			}
			if (certOrEncCert == null ? other.certOrEncCert != null : !certOrEncCert.equals(other.certOrEncCert))
			{
				return false;
			}
			if (privateKey == null ? other.privateKey != null : !privateKey.equals(other.privateKey))
			{
				return false;
			}
			if (publicationInfo == null ? other.publicationInfo != null : !publicationInfo.equals(other.publicationInfo))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (certOrEncCert != null)
			{
				hash = 31 * hash + certOrEncCert.hashCode();
			}
			if (privateKey != null)
			{
				hash = 31 * hash + privateKey.hashCode();
			}
			if (publicationInfo != null)
			{
				hash = 31 * hash + publicationInfo.hashCode();
			}
			return hash;
		}

		static CertifiedKeyPair()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[HideFromJava]
		protected CertifiedKeyPair(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
