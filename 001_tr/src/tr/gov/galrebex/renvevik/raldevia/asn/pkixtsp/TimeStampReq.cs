using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp
{
	/// <summary>
	/// TimeStampReq (RFC 3161 2.4.1): certReq BOOLEAN DEFAULT FALSE, extensions [0] IMPLICIT.
	/// </summary>
	[Serializable]
	public class TimeStampReq : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public TimeStampReq_version version;
		public MessageImprint messageImprint;
		public Asn1ObjectIdentifier reqPolicy;
		public Asn1BigInteger nonce;
		public Asn1Boolean certReq;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions;

		public TimeStampReq()
		{
			init();
		}

		public TimeStampReq(TimeStampReq_version version_, MessageImprint messageImprint_, Asn1ObjectIdentifier reqPolicy_, Asn1BigInteger nonce_, Asn1Boolean certReq_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions_)
		{
			version = version_;
			messageImprint = messageImprint_;
			reqPolicy = reqPolicy_;
			nonce = nonce_;
			certReq = certReq_;
			extensions = extensions_;
		}

		public TimeStampReq(TimeStampReq_version version_, MessageImprint messageImprint_)
		{
			version = version_;
			messageImprint = messageImprint_;
		}

		public virtual void init()
		{
			version = null;
			messageImprint = null;
			reqPolicy = null;
			nonce = null;
			certReq = null;
			extensions = null;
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
				version = new TimeStampReq_version();
				version.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "version");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				messageImprint = new MessageImprint();
				messageImprint.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "messageImprint");
			}

			if (context.matchElemTag(0, 0, 6, elemLen, false))
			{
				reqPolicy = new Asn1ObjectIdentifier();
				reqPolicy.decode(buffer, true, elemLen.value);
			}

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				nonce = new Asn1BigInteger();
				nonce.decode(buffer, true, elemLen.value);
			}

			if (context.matchElemTag(0, 0, 1, elemLen, false))
			{
				certReq = new Asn1Boolean();
				certReq.decode(buffer, true, elemLen.value);
			}

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				extensions = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions();
				extensions.decode(buffer, false, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(0, 32, 16) || tag.equals(0, 0, 6) || tag.equals(0, 0, 2) || tag.equals(0, 0, 1) || tag.equals(128, 32, 0))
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
			if (extensions != null)
			{
				elemLen = extensions.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			if (certReq != null)
			{
				elemLen = certReq.encode(buffer, true);
				length += elemLen;
			}
			if (nonce != null)
			{
				elemLen = nonce.encode(buffer, true);
				length += elemLen;
			}
			if (reqPolicy != null)
			{
				elemLen = reqPolicy.encode(buffer, true);
				length += elemLen;
			}
			if (messageImprint != null)
			{
				elemLen = messageImprint.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("messageImprint");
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
			if (messageImprint != null)
			{
				messageImprint.print(_out, "messageImprint", _level + 1);
			}
			if (reqPolicy != null)
			{
				reqPolicy.print(_out, "reqPolicy", _level + 1);
			}
			if (nonce != null)
			{
				nonce.print(_out, "nonce", _level + 1);
			}
			if (certReq != null)
			{
				certReq.print(_out, "certReq", _level + 1);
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
			TimeStampReq other = obj as TimeStampReq;
			if (other == null)
			{
				return false;
			}
			if (version == null ? other.version != null : !version.equals(other.version))
			{
				return false;
			}
			if (messageImprint == null ? other.messageImprint != null : !messageImprint.equals(other.messageImprint))
			{
				return false;
			}
			if (reqPolicy == null ? other.reqPolicy != null : !reqPolicy.equals(other.reqPolicy))
			{
				return false;
			}
			if (nonce == null ? other.nonce != null : !nonce.equals(other.nonce))
			{
				return false;
			}
			if (certReq == null ? other.certReq != null : !certReq.equals(other.certReq))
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
			if (messageImprint != null)
			{
				hash = 31 * hash + messageImprint.hashCode();
			}
			if (reqPolicy != null)
			{
				hash = 31 * hash + reqPolicy.hashCode();
			}
			if (nonce != null)
			{
				hash = 31 * hash + nonce.hashCode();
			}
			if (certReq != null)
			{
				hash = 31 * hash + certReq.hashCode();
			}
			if (extensions != null)
			{
				hash = 31 * hash + extensions.hashCode();
			}
			return hash;
		}

		static TimeStampReq()
		{
			Asn1Type.setKey(ByteTable.Bytes);
		}

		[HideFromJava]
		protected TimeStampReq(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
