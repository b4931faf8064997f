using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	/// <summary>
	/// OptionalValidity ::= SEQUENCE { notBefore [0] Time OPTIONAL, notAfter [1] Time OPTIONAL } (RFC 4211 5).
	/// </summary>
	[Serializable]
	public class OptionalValidity : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Time notBefore;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Time notAfter;

		public OptionalValidity()
		{
			init();
		}

		public OptionalValidity(tr.gov.galrebex.renvevik.raldevia.asn.x509.Time notBefore_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Time notAfter_)
		{
			notBefore = notBefore_;
			notAfter = notAfter_;
		}

		public virtual void init()
		{
			notBefore = null;
			notAfter = null;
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
				notBefore = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Time();
				notBefore.decode(buffer, true, elemLen.value);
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
				notAfter = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Time();
				notAfter.decode(buffer, true, elemLen.value);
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
				if (tag.equals(128, 32, 0) || tag.equals(128, 32, 1))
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
			if (notAfter != null)
			{
				elemLen = notAfter.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 1, elemLen);
				length += elemLen;
			}
			if (notBefore != null)
			{
				elemLen = notBefore.encode(buffer, true);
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
			if (notBefore != null)
			{
				notBefore.print(_out, "notBefore", _level + 1);
			}
			if (notAfter != null)
			{
				notAfter.print(_out, "notAfter", _level + 1);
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
			OptionalValidity other = obj as OptionalValidity;
			if (other == null)
			{
				return false;
			}
			if (notBefore == null ? other.notBefore != null : !notBefore.equals(other.notBefore))
			{
				return false;
			}
			if (notAfter == null ? other.notAfter != null : !notAfter.equals(other.notAfter))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (notBefore != null)
			{
				hash = 31 * hash + notBefore.hashCode();
			}
			if (notAfter != null)
			{
				hash = 31 * hash + notAfter.hashCode();
			}
			return hash;
		}

		static OptionalValidity()
		{
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		[HideFromJava]
		protected OptionalValidity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
