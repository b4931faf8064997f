using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	/// <summary>
	/// BasicOCSPResponse (RFC 6960 4.2.1): certs [0] EXPLICIT SEQUENCE OF Certificate OPTIONAL.
	/// </summary>
	[Serializable]
	public class BasicOCSPResponse : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public ResponseData tbsResponseData;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm;
		public Asn1BitString signature;
		public _SeqOfCertificate certs;

		public BasicOCSPResponse()
		{
			init();
		}

		public BasicOCSPResponse(ResponseData tbsResponseData_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm_, Asn1BitString signature_, _SeqOfCertificate certs_)
		{
			tbsResponseData = tbsResponseData_;
			signatureAlgorithm = signatureAlgorithm_;
			signature = signature_;
			certs = certs_;
		}

		public BasicOCSPResponse(ResponseData tbsResponseData_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm_, Asn1BitString signature_)
		{
			tbsResponseData = tbsResponseData_;
			signatureAlgorithm = signatureAlgorithm_;
			signature = signature_;
		}

		public virtual void init()
		{
			tbsResponseData = null;
			signatureAlgorithm = null;
			signature = null;
			certs = null;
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
				tbsResponseData = new ResponseData();
				tbsResponseData.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "tbsResponseData");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				signatureAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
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

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				int start = buffer.getByteCount();
				certs = new _SeqOfCertificate();
				certs.decode(buffer, true, elemLen.value);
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
				if (tag.equals(0, 32, 16) || tag.equals(0, 32, 16) || tag.equals(0, 0, 3) || tag.equals(128, 32, 0))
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
			if (certs != null)
			{
				elemLen = certs.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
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
			if (signatureAlgorithm != null)
			{
				elemLen = signatureAlgorithm.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("signatureAlgorithm");
			}
			if (tbsResponseData != null)
			{
				elemLen = tbsResponseData.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("tbsResponseData");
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
			if (tbsResponseData != null)
			{
				tbsResponseData.print(_out, "tbsResponseData", _level + 1);
			}
			if (signatureAlgorithm != null)
			{
				signatureAlgorithm.print(_out, "signatureAlgorithm", _level + 1);
			}
			if (signature != null)
			{
				signature.print(_out, "signature", _level + 1);
			}
			if (certs != null)
			{
				certs.print(_out, "certs", _level + 1);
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
			BasicOCSPResponse other = obj as BasicOCSPResponse;
			if (other == null)
			{
				return false;
			}
			if (tbsResponseData == null ? other.tbsResponseData != null : !tbsResponseData.equals(other.tbsResponseData))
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
			if (certs == null ? other.certs != null : !certs.equals(other.certs))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (tbsResponseData != null)
			{
				hash = 31 * hash + tbsResponseData.hashCode();
			}
			if (signatureAlgorithm != null)
			{
				hash = 31 * hash + signatureAlgorithm.hashCode();
			}
			if (signature != null)
			{
				hash = 31 * hash + signature.hashCode();
			}
			if (certs != null)
			{
				hash = 31 * hash + certs.hashCode();
			}
			return hash;
		}

		static BasicOCSPResponse()
		{
			Asn1Type.setKey(OcspKeyData.KeyBytes);
		}

		[HideFromJava]
		protected BasicOCSPResponse(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
