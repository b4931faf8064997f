using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// SignerAttribute ::= SEQUENCE OF CHOICE { claimedAttributes, certifiedAttributes } (RFC 5126 5.11.3).
	/// </summary>
	[Serializable]
	public class SignerAttribute : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public SignerAttribute_element[] elements;

		public SignerAttribute()
		{
			elements = null;
		}

		public SignerAttribute(int numRecords)
		{
			elements = new SignerAttribute_element[numRecords];
		}

		public SignerAttribute(SignerAttribute_element[] elements_)
		{
			elements = elements_;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			java.util.ArrayList list = new java.util.ArrayList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			while (!context.expired())
			{
				SignerAttribute_element element = new SignerAttribute_element();
				element.decode(buffer, true, 0);
				list.add(element);
			}
			elements = new SignerAttribute_element[list.size()];
			for (int i = 0; i < elements.Length; i++)
			{
				elements[i] = (SignerAttribute_element)list.get(i);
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
			for (int i = elements.Length - 1; i >= 0; i--)
			{
				length += elements[i].encode(buffer, true);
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
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					elements[i].print(_out, "element", _level + 1);
				}
			}
			indent(_out, _level);
			_out.println("}");
		}

		public override int getLength()
		{
			return elements == null ? 0 : elements.Length;
		}

		public override bool equals(object obj)
		{
			SignerAttribute other = obj as SignerAttribute;
			if (other == null || (elements == null) != (other.elements == null))
			{
				return false;
			}
			if (elements == null)
			{
				return true;
			}
			if (elements.Length != other.elements.Length)
			{
				return false;
			}
			for (int i = 0; i < elements.Length; i++)
			{
				if (!elements[i].equals(other.elements[i]))
				{
					return false;
				}
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (elements != null)
			{
				foreach (SignerAttribute_element element in elements)
				{
					hash = 31 * hash + (element == null ? 0 : element.hashCode());
				}
			}
			return hash;
		}

		static SignerAttribute()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected SignerAttribute(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
