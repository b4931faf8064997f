using System;
using global::com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	
	[Serializable]
	public class _SeqOfAttribute : Asn1Type
	{
		
		private const long serialVersionUID = 55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] elements;

		public _SeqOfAttribute(tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] elements_)
		{
			elements = elements_;
		}

		
		public _SeqOfAttribute()
		{
			elements = null;
		}
		
		
		/// <summary>
		/// With explicit false, the caller has already read the tag and passes the content length
		/// in implicitLength.
		/// </summary>
		public override void  decode(Asn1BerDecodeBuffer buffer, bool @explicit, System.Int32 implicitLength)
		{
			Asn1BerDecodeContext context;
			int lenVar;
			
			if (@explicit)
			{
				// NOTE: all of the 'decode' methods referenced in this function expect the buffer pointer
				// to point at the beginning of the element - its tag - and they decode the tag and its value.
				// The top-level element here is an SEQUENCE OF. It should begin with its
				// tag and its length, which are decoded here and then the records within
				// are decoded.
				lenVar = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			else
				lenVar = implicitLength;
			
			int numElements = lenVar;
			global::java.util.LinkedList vec = new global::java.util.LinkedList();
			// Elements are read until the content length is used up, so empty content gives an
			// empty array, not null.
			context = new Asn1BerDecodeContext(buffer, numElements);
			int elementIndex = 0;
			
			do 
			{
				if (context.expired())
					break;
				tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute element = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute();
				// elementIndex is passed as implicitLength but is unused, because explicit is
				// true.
				element.decode(buffer, true, elementIndex);
				vec.add(element);
				
				
			}
			while (true);
			elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[vec.size()];
			vec.toArray(elements);
		}
		
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLen = 0;
			
			
			int i, enc_len, total_enc_len;
			total_enc_len = 0;
			
			// Written last to first because the BER buffer fills from the back, so the output
			// keeps array order. Throws if elements is null or holds a null.
			for (i = elements.Length-1; i >= 0; i -= 1)
			{
				enc_len = elements[i].encode(buffer, true);
				total_enc_len += enc_len;
			}
			
				totalLen += total_enc_len;
			
			if (@explicit)
			{
				// Tag and length follow the content because the length must be known first.
				totalLen += buffer.encodeTagAndLength(Asn1Tag.azl, totalLen);
			}
			
			return totalLen;
		}
		
		
		public override void  print(global::java.io.PrintStream _out, System.String _varName, System.Int32 _level)
		{
			
			if (this.elements != null)
			{
				System.String varName;
				for (int __of_i = 0; __of_i < this.elements.Length; __of_i++)
				{
					varName = new System.Text.StringBuilder().Append(_varName).Append("[").Append(((System.Int32) __of_i)).Append("]").ToString();
					elements[__of_i].print(_out, varName, _level);
				}
			}
		}
		
		
		/// <summary>
		/// Every slot starts null and must be filled before encode.
		/// </summary>
		public _SeqOfAttribute(System.Int32 numRecords)
		{
			elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[numRecords];
		}

		public override int getLength()
		{
			return elements.Length;
		}

		static _SeqOfAttribute()
		{
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}
	}
}
