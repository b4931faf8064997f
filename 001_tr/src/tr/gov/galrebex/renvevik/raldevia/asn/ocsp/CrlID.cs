using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	/// <summary>
	/// CrlID ::= SEQUENCE { crlUrl [0] EXPLICIT IA5String OPTIONAL, crlNum [1] EXPLICIT INTEGER OPTIONAL, crlTime [2] EXPLICIT GeneralizedTime OPTIONAL } (RFC 6960 4.4.2).
	/// </summary>
	[Serializable]
	public class CrlID : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1IA5String crlUrl;
		public Asn1BigInteger crlNum;
		public Asn1GeneralizedTime crlTime;

		public CrlID()
		{
			init();
		}

		public CrlID(Asn1IA5String crlUrl_, Asn1BigInteger crlNum_, Asn1GeneralizedTime crlTime_)
		{
			crlUrl = crlUrl_;
			crlNum = crlNum_;
			crlTime = crlTime_;
		}

		public virtual void init()
		{
			crlUrl = null;
			crlNum = null;
			crlTime = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				int start = buffer.getByteCount();
				crlUrl = new Asn1IA5String();
				crlUrl.decode(buffer, true, elemLen.value);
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
				crlNum = new Asn1BigInteger();
				crlNum.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.matchElemTag(128, 32, 2, elemLen, true))
			{
				int start = buffer.getByteCount();
				crlTime = new Asn1GeneralizedTime();
				crlTime.decode(buffer, true, elemLen.value);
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
				if (tag.equals(128, 32, 0) || tag.equals(128, 32, 1) || tag.equals(128, 32, 2))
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
			if (crlTime != null)
			{
				elemLen = crlTime.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 2, elemLen);
				length += elemLen;
			}
			if (crlNum != null)
			{
				elemLen = crlNum.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 1, elemLen);
				length += elemLen;
			}
			if (crlUrl != null)
			{
				elemLen = crlUrl.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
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
			if (crlUrl != null)
			{
				crlUrl.print(_out, "crlUrl", _level + 1);
			}
			if (crlNum != null)
			{
				crlNum.print(_out, "crlNum", _level + 1);
			}
			if (crlTime != null)
			{
				crlTime.print(_out, "crlTime", _level + 1);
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
			CrlID other = obj as CrlID;
			if (other == null)
			{
				return false;
			}
			if (crlUrl == null ? other.crlUrl != null : !crlUrl.equals(other.crlUrl))
			{
				return false;
			}
			if (crlNum == null ? other.crlNum != null : !crlNum.equals(other.crlNum))
			{
				return false;
			}
			if (crlTime == null ? other.crlTime != null : !crlTime.equals(other.crlTime))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (crlUrl != null)
			{
				hash = 31 * hash + crlUrl.hashCode();
			}
			if (crlNum != null)
			{
				hash = 31 * hash + crlNum.hashCode();
			}
			if (crlTime != null)
			{
				hash = 31 * hash + crlTime.hashCode();
			}
			return hash;
		}

		static CrlID()
		{
			Asn1Type.setKey(OcspKeyData.KeyBytes);
		}

		[HideFromJava]
		protected CrlID(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
