using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	/// <summary>
	/// CRLAnnContent ::= SEQUENCE OF CertificateList (RFC 4210 5.3.16).
	/// </summary>
	[Serializable]
	public class CRLAnnContent : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList[] elements;

		public CRLAnnContent()
		{
			elements = null;
		}

		public CRLAnnContent(int numRecords)
		{
			elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList[numRecords];
		}

		public CRLAnnContent(tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList[] elements_)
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
				tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList element = new tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList();
				element.decode(buffer, true, 0);
				list.add(element);
			}
			elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList[list.size()];
			for (int i = 0; i < elements.Length; i++)
			{
				elements[i] = (tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList)list.get(i);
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
			CRLAnnContent other = obj as CRLAnnContent;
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
				foreach (tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList element in elements)
				{
					hash = 31 * hash + (element == null ? 0 : element.hashCode());
				}
			}
			return hash;
		}

		static CRLAnnContent()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[HideFromJava]
		protected CRLAnnContent(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
