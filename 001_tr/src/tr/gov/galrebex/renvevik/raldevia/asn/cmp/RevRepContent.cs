using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	/// <summary>
	/// RevRepContent ::= SEQUENCE { status SEQUENCE OF PKIStatusInfo, revCerts [0] SEQUENCE OF CertId OPTIONAL, crls [1] SEQUENCE OF CertificateList OPTIONAL } (RFC 4210 5.3.10).
	/// </summary>
	[Serializable]
	public class RevRepContent : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public RevRepContent_status status;
		public RevRepContent_revCerts revCerts;
		public RevRepContent_crls crls;

		public RevRepContent()
		{
			init();
		}

		public RevRepContent(RevRepContent_status status_, RevRepContent_revCerts revCerts_, RevRepContent_crls crls_)
		{
			status = status_;
			revCerts = revCerts_;
			crls = crls_;
		}

		public RevRepContent(RevRepContent_status status_)
		{
			status = status_;
		}

		public virtual void init()
		{
			status = null;
			revCerts = null;
			crls = null;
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
				status = new RevRepContent_status();
				status.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "status");
			}

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				int start = buffer.getByteCount();
				revCerts = new RevRepContent_revCerts();
				revCerts.decode(buffer, true, elemLen.value);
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
				crls = new RevRepContent_crls();
				crls.decode(buffer, true, elemLen.value);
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
				if (tag.equals(0, 32, 16) || tag.equals(128, 32, 0) || tag.equals(128, 32, 1))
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
			if (crls != null)
			{
				elemLen = crls.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 1, elemLen);
				length += elemLen;
			}
			if (revCerts != null)
			{
				elemLen = revCerts.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			if (status != null)
			{
				elemLen = status.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("status");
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
			if (status != null)
			{
				status.print(_out, "status", _level + 1);
			}
			if (revCerts != null)
			{
				revCerts.print(_out, "revCerts", _level + 1);
			}
			if (crls != null)
			{
				crls.print(_out, "crls", _level + 1);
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
			RevRepContent other = obj as RevRepContent;
			if (other == null)
			{
				return false;
			}
			if (status == null ? other.status != null : !status.equals(other.status))
			{
				return false;
			}
			if (revCerts == null ? other.revCerts != null : !revCerts.equals(other.revCerts))
			{
				return false;
			}
			if (crls == null ? other.crls != null : !crls.equals(other.crls))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (status != null)
			{
				hash = 31 * hash + status.hashCode();
			}
			if (revCerts != null)
			{
				hash = 31 * hash + revCerts.hashCode();
			}
			if (crls != null)
			{
				hash = 31 * hash + crls.hashCode();
			}
			return hash;
		}

		static RevRepContent()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[HideFromJava]
		protected RevRepContent(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
