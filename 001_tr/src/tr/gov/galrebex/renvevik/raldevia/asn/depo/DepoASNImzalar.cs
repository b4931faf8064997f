/*
 * Holds a SEQUENCE OF DepoASNImza as an array and converts it to and from BER. decode gathers
 * elements until its bounded context runs out, then copies them into a new array. encode writes
 * them last to first, so the backward-filling buffer keeps the original order.
 */
using System;
using System.Collections;
using com.garlabex.asn1j.runtime;
namespace tr.gov.galrebex.renvevik.raldevia.asn.depo
{
    [Serializable]
    public class DepoASNImzalar : Asn1Type
	{
        private const long serialVersionUID = 55L;
        public DepoASNImza[] elements;
        
        public DepoASNImzalar()
        {
            elements = null;
        }
        
        /// <summary>
        /// Creates numRecords null slots. Each must be filled before encode, because encode calls
        /// encode on every slot.
        /// </summary>
        public DepoASNImzalar(int numRecords)
        {
            elements = new DepoASNImza[numRecords];
        }
        
        public DepoASNImzalar(DepoASNImza[] elements_)
		{
			elements = elements_;
		}
		
		public override int getLength()
        {
            return elements.Length;
		}
		
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
		/// </exception>
		/// <exception cref="java.io.IOException">
		/// </exception>
		public override void  decode(Asn1BerDecodeBuffer buffer, bool _explicit, int tlvByteCount)
		{
            int implicitLength;
			if (_explicit)
			{
				implicitLength = matchTag(buffer, Asn1Tag.SEQUENCE);
			}
			else
				implicitLength = tlvByteCount;
			// An ArrayList collects the elements because their count is unknown until the content
			// length runs out; empty content gives a zero-length array.
			ArrayList tmpArray = new ArrayList();
			Asn1BerDecodeContext seqOrSetCtxt = new Asn1BerDecodeContext(buffer, implicitLength);
            int di = 0;
			
			do 
			{
				if (seqOrSetCtxt.expired()) break;
				DepoASNImza element = new DepoASNImza();
                // Passing true makes each element read its own SEQUENCE tag, so its length comes
                // from that tag and not from di.
                element.decode(buffer, true, di);
				tmpArray.Add(element);
			}
			 while (true);
			
			elements = new DepoASNImza[tmpArray.Count];
			tmpArray.CopyTo(elements);
		}
		
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
		/// </exception>
		public override int encode(Asn1BerEncodeBuffer buffer, bool _explicit)
		{
            int dataLength = 0;
			// Encode data
			
            int di = elements.Length - 1;
            
            // Counts down from the last index; an empty array adds no content, leaving only the
            // header when _explicit is set.
            do
			{
				if (di < 0) break;
				
				int tmpLength = elements[di].encode(buffer, true);
				dataLength += tmpLength;
                di--;
            }
			while (true);
			
			// Encode Explicit tags
			if (_explicit)
			{
				dataLength += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, dataLength);
			}
			return dataLength;
		}
		
		public override void  print(java.io.PrintStream _out, System.String _varName, int _level)
		{
            if (elements != null)
			{
                for (int di = 0; di < elements.Length; di++)
				{
                    string tmpVarName = _varName + "[" + di + "]";
                    // Elements print at the list's own level with indexed names such as name[0]
                    // and name[1].
                    elements[di].print(_out, tmpVarName, _level);
				}
			}
		}
		
		static DepoASNImzalar()
		{
			setKey(tr.gov.galrebex.renvevik.raldevia.asn.depo.ByteTableHolder.Table);
		}
		
		protected DepoASNImzalar(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)  : base(info, context)
		{
		}
    }
}
