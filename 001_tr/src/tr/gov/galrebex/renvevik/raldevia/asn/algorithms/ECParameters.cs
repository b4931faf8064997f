using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
	/// <summary>
	/// ECParameters ::= SEQUENCE { version ECPVer, fieldID FieldID, curve Curve, base ECPoint, order INTEGER, cofactor INTEGER OPTIONAL } (ANSI X9.62, RFC 3279 2.3.5).
	/// </summary>
	[Serializable]
	public class ECParameters : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public ECPVer version;
		public FieldID fieldID;
		public Curve curve;
		public Asn1OctetString @base;
		public Asn1BigInteger order;
		public Asn1BigInteger cofactor;

		public ECParameters()
		{
			init();
		}

		public ECParameters(ECPVer version_, FieldID fieldID_, Curve curve_, Asn1OctetString @base_, Asn1BigInteger order_, Asn1BigInteger cofactor_)
		{
			version = version_;
			fieldID = fieldID_;
			curve = curve_;
			@base = @base_;
			order = order_;
			cofactor = cofactor_;
		}

		public ECParameters(ECPVer version_, FieldID fieldID_, Curve curve_, Asn1OctetString @base_, Asn1BigInteger order_)
		{
			version = version_;
			fieldID = fieldID_;
			curve = curve_;
			@base = @base_;
			order = order_;
		}

		public virtual void init()
		{
			version = null;
			fieldID = null;
			curve = null;
			@base = null;
			order = null;
			cofactor = null;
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
				version = new ECPVer();
				version.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "version");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				fieldID = new FieldID();
				fieldID.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "fieldID");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				curve = new Curve();
				curve.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "curve");
			}

			if (context.matchElemTag(0, 0, 4, elemLen, false))
			{
				@base = new Asn1OctetString();
				@base.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "base");
			}

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				order = new Asn1BigInteger();
				order.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "order");
			}

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				cofactor = new Asn1BigInteger();
				cofactor.decode(buffer, true, elemLen.value);
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(0, 32, 16) || tag.equals(0, 32, 16) || tag.equals(0, 0, 4) || tag.equals(0, 0, 2) || tag.equals(0, 0, 2))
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
			if (cofactor != null)
			{
				elemLen = cofactor.encode(buffer, true);
				length += elemLen;
			}
			if (order != null)
			{
				elemLen = order.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("order");
			}
			if (@base != null)
			{
				elemLen = @base.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("base");
			}
			if (curve != null)
			{
				elemLen = curve.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("curve");
			}
			if (fieldID != null)
			{
				elemLen = fieldID.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("fieldID");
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
			if (fieldID != null)
			{
				fieldID.print(_out, "fieldID", _level + 1);
			}
			if (curve != null)
			{
				curve.print(_out, "curve", _level + 1);
			}
			if (@base != null)
			{
				@base.print(_out, "base", _level + 1);
			}
			if (order != null)
			{
				order.print(_out, "order", _level + 1);
			}
			if (cofactor != null)
			{
				cofactor.print(_out, "cofactor", _level + 1);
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
			ECParameters other = obj as ECParameters;
			if (other == null)
			{
				return false;
			}
			if (version == null ? other.version != null : !version.equals(other.version))
			{
				return false;
			}
			if (fieldID == null ? other.fieldID != null : !fieldID.equals(other.fieldID))
			{
				return false;
			}
			if (curve == null ? other.curve != null : !curve.equals(other.curve))
			{
				return false;
			}
			if (@base == null ? other.@base != null : !@base.equals(other.@base))
			{
				return false;
			}
			if (order == null ? other.order != null : !order.equals(other.order))
			{
				return false;
			}
			if (cofactor == null ? other.cofactor != null : !cofactor.equals(other.cofactor))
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
			if (fieldID != null)
			{
				hash = 31 * hash + fieldID.hashCode();
			}
			if (curve != null)
			{
				hash = 31 * hash + curve.hashCode();
			}
			if (@base != null)
			{
				hash = 31 * hash + @base.hashCode();
			}
			if (order != null)
			{
				hash = 31 * hash + order.hashCode();
			}
			if (cofactor != null)
			{
				hash = 31 * hash + cofactor.hashCode();
			}
			return hash;
		}

		static ECParameters()
		{
			Asn1Type.setKey(AlgorithmKeys.Key);
		}

		[HideFromJava]
		protected ECParameters(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
