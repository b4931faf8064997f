using System;
using global::com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	
	[Serializable]
	public class _SeqOfIetfAttrSyntax_values_element : Asn1Type
	{
		
		private const long serialVersionUID = 55L;

		public IetfAttrSyntax_values_element[] elements;

		public _SeqOfIetfAttrSyntax_values_element()
		{
			elements = null;
		}
		
		
		/// <summary>
		/// When explicit is false, the tag was consumed by the caller and implicitLength is the
		/// content length.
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
			// Decoding stops once the content length is consumed, so zero-length content yields an
			// empty array rather than null.
			context = new Asn1BerDecodeContext(buffer, numElements);
			int elementIndex = 0;
			
			do 
			{
				if (context.expired())
					break;
				IetfAttrSyntax_values_element element = new IetfAttrSyntax_values_element();
				// Because explicit is true, the element reads its own tag and elementIndex is
				// unused.
				element.decode(buffer, true, elementIndex);
				vec.add(element);
				
				
			}
			while (true);
			elements = new IetfAttrSyntax_values_element[vec.size()];
			vec.toArray(elements);
		}
		
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLen = 0;
			
			
			int i, enc_len, total_enc_len;
			total_enc_len = 0;
			
			// Encoded from the last element to the first since the BER buffer is written
			// backwards, giving array order in the output. Null elements, or a null entry, throw.
			for (i = elements.Length-1; i >= 0; i -= 1)
			{
				enc_len = elements[i].encode(buffer, true);
				total_enc_len += enc_len;
			}
			
				totalLen += total_enc_len;
			
			if (@explicit)
			{
				// The header is written after the content, once its length is known.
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
		/// All slots start null and need values before encode.
		/// </summary>
		public _SeqOfIetfAttrSyntax_values_element(System.Int32 numRecords)
		{
			elements = new IetfAttrSyntax_values_element[numRecords];
		}
		
		public _SeqOfIetfAttrSyntax_values_element(IetfAttrSyntax_values_element[] elements_)
		{
			elements = elements_;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		static _SeqOfIetfAttrSyntax_values_element()
		{
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}
	}
}
