using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	/// <summary>
	/// SigningCertTrustCondition ::= SEQUENCE { signerTrustTrees CertificateTrustTrees, signerRevReq CertRevReq } (RFC 3125).
	/// </summary>
	[Serializable]
	public class SigningCertTrustCondition : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CertificateTrustTrees signerTrustTrees;
		public CertRevReq signerRevReq;

		public SigningCertTrustCondition()
		{
			init();
		}

		public SigningCertTrustCondition(CertificateTrustTrees signerTrustTrees_, CertRevReq signerRevReq_)
		{
			signerTrustTrees = signerTrustTrees_;
			signerRevReq = signerRevReq_;
		}

		public virtual void init()
		{
			signerTrustTrees = null;
			signerRevReq = null;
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
				signerTrustTrees = new CertificateTrustTrees();
				signerTrustTrees.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "signerTrustTrees");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				signerRevReq = new CertRevReq();
				signerRevReq.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "signerRevReq");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16) || tag.equals(0, 32, 16))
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
			if (signerRevReq != null)
			{
				elemLen = signerRevReq.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("signerRevReq");
			}
			if (signerTrustTrees != null)
			{
				elemLen = signerTrustTrees.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("signerTrustTrees");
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
			if (signerTrustTrees != null)
			{
				signerTrustTrees.print(_out, "signerTrustTrees", _level + 1);
			}
			if (signerRevReq != null)
			{
				signerRevReq.print(_out, "signerRevReq", _level + 1);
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
			SigningCertTrustCondition other = obj as SigningCertTrustCondition;
			if (other == null)
			{
				return false;
			}
			if (signerTrustTrees == null ? other.signerTrustTrees != null : !signerTrustTrees.equals(other.signerTrustTrees))
			{
				return false;
			}
			if (signerRevReq == null ? other.signerRevReq != null : !signerRevReq.equals(other.signerRevReq))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (signerTrustTrees != null)
			{
				hash = 31 * hash + signerTrustTrees.hashCode();
			}
			if (signerRevReq != null)
			{
				hash = 31 * hash + signerRevReq.hashCode();
			}
			return hash;
		}

		static SigningCertTrustCondition()
		{
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[HideFromJava]
		protected SigningCertTrustCondition(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
