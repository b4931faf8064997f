using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	/// <summary>
	/// GeneralSubtree ::= SEQUENCE { base GeneralName, minimum [0] BaseDistance DEFAULT 0, maximum [1] BaseDistance OPTIONAL } (RFC 5280 4.2.1.10, as RFC 3125 uses it).
	/// </summary>
	[Serializable]
	public class GeneralSubtree : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName @base;
		public Asn1Integer minimum;
		public Asn1Integer maximum;

		public GeneralSubtree()
		{
			init();
		}

		public GeneralSubtree(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName @base_, Asn1Integer minimum_, Asn1Integer maximum_)
		{
			@base = @base_;
			minimum = minimum_;
			maximum = maximum_;
		}

		public GeneralSubtree(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName @base_)
		{
			@base = @base_;
		}

		public virtual void init()
		{
			@base = null;
			minimum = null;
			maximum = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (!context.expired() && IsTag(buffer.peekTag(), new short[][] { new short[] { 128, 0, 1 }, new short[] { 128, 0, 2 }, new short[] { 128, 32, 0 }, new short[] { 128, 32, 3 }, new short[] { 128, 32, 4 }, new short[] { 128, 32, 5 }, new short[] { 128, 0, 6 }, new short[] { 128, 0, 7 }, new short[] { 128, 0, 8 } }))
			{
				@base = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
				@base.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "base");
			}

			if (context.matchElemTag(128, 0, 0, elemLen, true))
			{
				minimum = new Asn1Integer();
				minimum.decode(buffer, false, elemLen.value);
			}

			if (context.matchElemTag(128, 0, 1, elemLen, true))
			{
				maximum = new Asn1Integer();
				maximum.decode(buffer, false, elemLen.value);
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(128, 0, 1) || tag.equals(128, 0, 2) || tag.equals(128, 32, 0) || tag.equals(128, 32, 3) || tag.equals(128, 32, 4) || tag.equals(128, 32, 5) || tag.equals(128, 0, 6) || tag.equals(128, 0, 7) || tag.equals(128, 0, 8) || tag.equals(128, 0, 0) || tag.equals(128, 0, 1))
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
			if (maximum != null)
			{
				elemLen = maximum.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(128, 0, 1, elemLen);
				length += elemLen;
			}
			if (minimum != null)
			{
				elemLen = minimum.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(128, 0, 0, elemLen);
				length += elemLen;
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
			if (@base != null)
			{
				@base.print(_out, "base", _level + 1);
			}
			if (minimum != null)
			{
				minimum.print(_out, "minimum", _level + 1);
			}
			if (maximum != null)
			{
				maximum.print(_out, "maximum", _level + 1);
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
			GeneralSubtree other = obj as GeneralSubtree;
			if (other == null)
			{
				return false;
			}
			if (@base == null ? other.@base != null : !@base.equals(other.@base))
			{
				return false;
			}
			if (minimum == null ? other.minimum != null : !minimum.equals(other.minimum))
			{
				return false;
			}
			if (maximum == null ? other.maximum != null : !maximum.equals(other.maximum))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (@base != null)
			{
				hash = 31 * hash + @base.hashCode();
			}
			if (minimum != null)
			{
				hash = 31 * hash + minimum.hashCode();
			}
			if (maximum != null)
			{
				hash = 31 * hash + maximum.hashCode();
			}
			return hash;
		}

		static GeneralSubtree()
		{
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[HideFromJava]
		protected GeneralSubtree(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
