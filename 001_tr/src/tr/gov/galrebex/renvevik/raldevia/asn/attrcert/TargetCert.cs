using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	/// <summary>
	/// TargetCert ::= SEQUENCE { targetCertificate IssuerSerial, targetName GeneralName OPTIONAL, certDigestInfo ObjectDigestInfo OPTIONAL } (RFC 5755 4.3.2).
	/// </summary>
	[Serializable]
	public class TargetCert : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public IssuerSerial targetCertificate;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName targetName;
		public ObjectDigestInfo certDigestInfo;

		public TargetCert()
		{
			init();
		}

		public TargetCert(IssuerSerial targetCertificate_, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName targetName_, ObjectDigestInfo certDigestInfo_)
		{
			targetCertificate = targetCertificate_;
			targetName = targetName_;
			certDigestInfo = certDigestInfo_;
		}

		public TargetCert(IssuerSerial targetCertificate_)
		{
			targetCertificate = targetCertificate_;
		}

		public virtual void init()
		{
			targetCertificate = null;
			targetName = null;
			certDigestInfo = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				targetCertificate = new IssuerSerial();
				targetCertificate.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "targetCertificate");
			}

			if (!context.expired() && IsTag(buffer.peekTag(), new short[][] { new short[] { 128, 0, 1 }, new short[] { 128, 0, 2 }, new short[] { 128, 32, 0 }, new short[] { 128, 32, 3 }, new short[] { 128, 32, 4 }, new short[] { 128, 32, 5 }, new short[] { 128, 0, 6 }, new short[] { 128, 0, 7 }, new short[] { 128, 0, 8 } }))
			{
				targetName = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
				targetName.decode(buffer, true, elemLen.value);
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				certDigestInfo = new ObjectDigestInfo();
				certDigestInfo.decode(buffer, true, elemLen.value);
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16) || tag.equals(128, 0, 1) || tag.equals(128, 0, 2) || tag.equals(128, 32, 0) || tag.equals(128, 32, 3) || tag.equals(128, 32, 4) || tag.equals(128, 32, 5) || tag.equals(128, 0, 6) || tag.equals(128, 0, 7) || tag.equals(128, 0, 8) || tag.equals(0, 32, 16))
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
			if (certDigestInfo != null)
			{
				elemLen = certDigestInfo.encode(buffer, true);
				length += elemLen;
			}
			if (targetName != null)
			{
				elemLen = targetName.encode(buffer, true);
				length += elemLen;
			}
			if (targetCertificate != null)
			{
				elemLen = targetCertificate.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("targetCertificate");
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
			if (targetCertificate != null)
			{
				targetCertificate.print(_out, "targetCertificate", _level + 1);
			}
			if (targetName != null)
			{
				targetName.print(_out, "targetName", _level + 1);
			}
			if (certDigestInfo != null)
			{
				certDigestInfo.print(_out, "certDigestInfo", _level + 1);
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
			TargetCert other = obj as TargetCert;
			if (other == null)
			{
				return false;
			}
			if (targetCertificate == null ? other.targetCertificate != null : !targetCertificate.equals(other.targetCertificate))
			{
				return false;
			}
			if (targetName == null ? other.targetName != null : !targetName.equals(other.targetName))
			{
				return false;
			}
			if (certDigestInfo == null ? other.certDigestInfo != null : !certDigestInfo.equals(other.certDigestInfo))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (targetCertificate != null)
			{
				hash = 31 * hash + targetCertificate.hashCode();
			}
			if (targetName != null)
			{
				hash = 31 * hash + targetName.hashCode();
			}
			if (certDigestInfo != null)
			{
				hash = 31 * hash + certDigestInfo.hashCode();
			}
			return hash;
		}

		static TargetCert()
		{
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected TargetCert(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
