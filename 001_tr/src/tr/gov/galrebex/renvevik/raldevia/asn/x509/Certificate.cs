using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	/// <summary>
	/// Certificate ::= SEQUENCE { tbsCertificate, signatureAlgorithm, signatureValue BIT STRING } (RFC 5280 4.1).
	/// </summary>
	[Serializable]
	public class Certificate : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public TBSCertificate tbsCertificate;
		public AlgorithmIdentifier signatureAlgorithm;
		public Asn1BitString signature;

		public Certificate()
		{
			init();
		}

		public Certificate(TBSCertificate tbsCertificate_, AlgorithmIdentifier signatureAlgorithm_, Asn1BitString signature_)
		{
			tbsCertificate = tbsCertificate_;
			signatureAlgorithm = signatureAlgorithm_;
			signature = signature_;
		}

		public virtual void init()
		{
			tbsCertificate = null;
			signatureAlgorithm = null;
			signature = null;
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
				tbsCertificate = new TBSCertificate();
				tbsCertificate.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "tbsCertificate");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				signatureAlgorithm = new AlgorithmIdentifier();
				signatureAlgorithm.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "signatureAlgorithm");
			}

			if (context.matchElemTag(0, 0, 3, elemLen, false))
			{
				signature = new Asn1BitString();
				signature.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "signature");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16) || tag.equals(0, 32, 16) || tag.equals(0, 0, 3))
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
			if (signature != null)
			{
				elemLen = signature.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("signature");
			}
			if (signatureAlgorithm != null)
			{
				elemLen = signatureAlgorithm.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("signatureAlgorithm");
			}
			if (tbsCertificate != null)
			{
				elemLen = tbsCertificate.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("tbsCertificate");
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
			if (tbsCertificate != null)
			{
				tbsCertificate.print(_out, "tbsCertificate", _level + 1);
			}
			if (signatureAlgorithm != null)
			{
				signatureAlgorithm.print(_out, "signatureAlgorithm", _level + 1);
			}
			if (signature != null)
			{
				signature.print(_out, "signature", _level + 1);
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
			Certificate other = obj as Certificate;
			if (other == null)
			{
				return false;
			}
			if (tbsCertificate == null ? other.tbsCertificate != null : !tbsCertificate.equals(other.tbsCertificate))
			{
				return false;
			}
			if (signatureAlgorithm == null ? other.signatureAlgorithm != null : !signatureAlgorithm.equals(other.signatureAlgorithm))
			{
				return false;
			}
			if (signature == null ? other.signature != null : !signature.equals(other.signature))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (tbsCertificate != null)
			{
				hash = 31 * hash + tbsCertificate.hashCode();
			}
			if (signatureAlgorithm != null)
			{
				hash = 31 * hash + signatureAlgorithm.hashCode();
			}
			if (signature != null)
			{
				hash = 31 * hash + signature.hashCode();
			}
			return hash;
		}

		static Certificate()
		{
			Asn1Type.setKey(EncodingKeys.meq);
		}

		[HideFromJava]
		protected Certificate(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
