using System;
using global::com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	
	[Serializable]
	public class _SetOfSecurityCategory : Asn1Type
	{
		public SecurityCategory[] elements;

		private const long serialVersionUID = 55L;
		
		public _SetOfSecurityCategory(SecurityCategory[] elements_)
		{
			elements = elements_;
		}
		
		public _SetOfSecurityCategory()
		{
			elements = null;
		}
		
		/// <summary>
		/// Elements are kept in the order read, without re-sorting. Empty content gives an empty
		/// array.
		/// </summary>
		public override void  decode(Asn1BerDecodeBuffer buffer, bool @explicit, System.Int32 implicitLength)
		{
			Asn1BerDecodeContext context;
			int lenVar;
			
			if (@explicit)
			{
				// NOTE: all of the 'decode' methods referenced in this function expect the buffer pointer
				// to point at the beginning of the element - its tag - and they decode the tag and its value.
				// The top-level element here is an SET OF. It should begin with its
				// tag and its length, which are decoded here and then the records within
				// are decoded.
				lenVar = Asn1Type.matchTag(buffer, Asn1Tag.azm);
			}
			else
				lenVar = implicitLength;
			
			int numElements = lenVar;
			global::java.util.LinkedList vec = new global::java.util.LinkedList();
			context = new Asn1BerDecodeContext(buffer, numElements);
			int elementIndex = 0;
			
			do 
			{
				if (context.expired())
					break;
				SecurityCategory element = new SecurityCategory();
				element.decode(buffer, true, elementIndex);
				vec.add(element);
				
				
			}
			while (true);
			elements = new SecurityCategory[vec.size()];
			vec.toArray(elements);
		}
		
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLen = 0;
			
			int total_enc_len;
			total_enc_len = 0;
			
			// before encoding, save the buffer pointer.
			Asn1BerEncodeBuffer savedBuffer = buffer;
			
			// declarations needed for encodeSetOf
			Asn1DerEncodeBuffer encBufs = null;
			int setOfIndex = 0;
			Asn1OctetString[] encValues = null;
			
			/* ========== SET OF ENCODE SEGMENT ========== */
			encBufs = new Asn1DerEncodeBuffer();
			encValues = new Asn1OctetString[elements.Length];
			for (setOfIndex = elements.Length-1; setOfIndex >= 0; setOfIndex -= 1)
			{
				// Each element is encoded alone so its bytes can be compared. The buffer is
				// copied, then reset for the next element.
				total_enc_len = elements[setOfIndex].encode(encBufs, true);
				// The sum of element lengths equals what the write loop below emits.
				totalLen += total_enc_len;
				
				encValues[setOfIndex] = new Asn1OctetString(encBufs.getMsgCopy());
				encBufs.reset();
			}
			// restore the saved buffer pointer
			buffer = savedBuffer;
			// sort the set-of components on their contents
			global::java.util.Arrays.sort(encValues);
			// Written from the back so the smallest encoding comes first. With explicit false,
			// only the stored bytes are written, with no octet string header.
			for (setOfIndex = elements.Length-1; setOfIndex >= 0; setOfIndex -= 1)
				encValues[setOfIndex].encode(buffer, false);
			/* ========== END OF SET OF ENCODE SEGMENT ========== */
			
			if (@explicit)
			{
				// The outer header is written only when explicit is true, after the length is
				// known.
				totalLen += buffer.encodeTagAndLength(Asn1Tag.azm, totalLen);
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
		
		public _SetOfSecurityCategory(System.Int32 numRecords)
		{
			elements = new SecurityCategory[numRecords];
		}

		static _SetOfSecurityCategory()
		{
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}
	}
}
