using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	/// <summary>
	/// OCSPRequest ::= SEQUENCE { tbsRequest TBSRequest, optionalSignature [0] EXPLICIT Signature OPTIONAL } (RFC 6960 4.1.1).
	/// </summary>
	[Serializable]
	public class OCSPRequest : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public TBSRequest tbsRequest;
		public Signature optionalSignature;

		public OCSPRequest()
		{
			init();
		}

		public OCSPRequest(TBSRequest tbsRequest_, Signature optionalSignature_)
		{
			tbsRequest = tbsRequest_;
			optionalSignature = optionalSignature_;
		}

		public OCSPRequest(TBSRequest tbsRequest_)
		{
			tbsRequest = tbsRequest_;
		}

		public virtual void init()
		{
			tbsRequest = null;
			optionalSignature = null;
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
				tbsRequest = new TBSRequest();
				tbsRequest.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "tbsRequest");
			}

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				int start = buffer.getByteCount();
				optionalSignature = new Signature();
				optionalSignature.decode(buffer, true, elemLen.value);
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
				if (tag.equals(0, 32, 16) || tag.equals(128, 32, 0))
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
			if (optionalSignature != null)
			{
				elemLen = optionalSignature.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			if (tbsRequest != null)
			{
				elemLen = tbsRequest.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("tbsRequest");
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
			if (tbsRequest != null)
			{
				tbsRequest.print(_out, "tbsRequest", _level + 1);
			}
			if (optionalSignature != null)
			{
				optionalSignature.print(_out, "optionalSignature", _level + 1);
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
			OCSPRequest other = obj as OCSPRequest;
			if (other == null)
			{
				return false;
			}
			if (tbsRequest == null ? other.tbsRequest != null : !tbsRequest.equals(other.tbsRequest))
			{
				return false;
			}
			if (optionalSignature == null ? other.optionalSignature != null : !optionalSignature.equals(other.optionalSignature))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (tbsRequest != null)
			{
				hash = 31 * hash + tbsRequest.hashCode();
			}
			if (optionalSignature != null)
			{
				hash = 31 * hash + optionalSignature.hashCode();
			}
			return hash;
		}

		static OCSPRequest()
		{
			Asn1Type.setKey(OcspKeyData.KeyBytes);
		}

		[HideFromJava]
		protected OCSPRequest(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
