namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class BuiltInDomainDefinedAttributes : com.garlabex.asn1j.runtime.Asn1Type
	{
        private const long serialVersionUID = 55L;

        public BuiltInDomainDefinedAttribute[] elements;

        private static string ConstraintName;

        static BuiltInDomainDefinedAttributes()
        {
            ConstraintName = Unscramble("=\u0004SNQ6\u001CE\rX=\u0006QW\\");
            // The static constructor runs before the type is first used, so the runtime key is set
            // before any instance encodes or decodes.
            com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodingKeys.RuntimeKey);
        }

        /// <summary>
        /// Each character is XORed with a mask picked by its index mod 5, so index 7 uses 54; the
        /// result is interned, so callers get one shared instance per distinct text.
        /// </summary>
        private static string Unscramble(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0: mask = 88; break;
                    case 1: mask = 104; break;
                    case 2: mask = 54; break;
                    case 3: mask = 35; break;
                    default: mask = 52; break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        public BuiltInDomainDefinedAttributes() {}
        public BuiltInDomainDefinedAttributes(int numRecords)
		{
			// Every slot starts null; encode and print call into each slot, so all of them must be
			// filled first.
			elements = new BuiltInDomainDefinedAttribute[numRecords];
		}
        
        public BuiltInDomainDefinedAttributes(BuiltInDomainDefinedAttribute[] elements_)
        {
            elements = elements_;            
        }
        
        
        /// <summary>
        /// This returns the number of elements, not an encoded byte length.
        /// </summary>
        public override int getLength()
		{
			return elements.Length;
		}
        
        public override bool equals(object obj)
		{
            if (this == obj)
    		{
                return true;
            }
            if (!(obj is BuiltInDomainDefinedAttributes))
            {
                return false;
            }
    
    		BuiltInDomainDefinedAttributes that = (BuiltInDomainDefinedAttributes) obj;
            if (((elements == null) && (that.elements != null))
                || ((elements != null) && (that.elements == null)))
            {
                return false;
            }        
        
            if (elements != null)
            {
                if (elements.Length != that.elements.Length)
                {
                    return false;
                }

                for (int i = 0; i < elements.Length; i++)
                {
                    // A null slot equals only a null slot at the same index.
                    if (((elements[i] == null) && (that.elements[i] != null))
                        || ((elements[i] != null) && (that.elements[i] == null)))
                    {
                        return false;
                    }

                    if (elements[i] == null)
                    {
                        continue;
                    }
				
                    if ( ! elements[i].equals(that.elements[i]))
                    {
                        return false;
                    }
                }
            }  

            return true;                    
		}
            
         
        public override int hashCode()
		{
            int result = 1;
            
            if (elements != null) {
                for (int i = 0; i < elements.Length; i++)
                {
                    if (elements[i] != null)
                    {
					    // Null slots are skipped without a multiply step, so [a, null] and [a]
					    // hash alike; equals still tells them apart. For two elements with hashes
					    // h1 and h2 the result is 961 + 31*h1 + h2.
					    result = 31 * result + elements[i].hashCode();
                    }
                }
    		}            
		
			return result;
		}

        

        /// <summary>
 	    /// BER decode the given buffer.  The explicit flag tells
	    /// whether the tag and length are expected in the buffer.
	    /// The length argument is the implicit length of the
	    /// SEQUENCE OF and is used only when the explicit flag
	    /// is false.
	    /// </summary>
	    /// <param name="buffer">Buffer containing ASN.1 encoding to be decoded.</param>
	    /// <param name="explicit">Indicates if type tags are expected or not.</param>
	    /// <param name="implicitLength">Implicit length of sequence-of.</param>
	    /// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">Thrown if an ASN.1 encoding error is encountered.</exception>
        /// <exception cref="java.io.IOException">Thrown on I/O errors reading from buffer (i.e. not enough data).</exception>  
		public override void decode
		(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, 
		 bool @explicit,
		 int implicitLength)
		{
			int tlvByteCount = ((@explicit) ? matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength);
  
			java.util.LinkedList v = new java.util.LinkedList();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext subCtx = 
				new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, tlvByteCount);
			BuiltInDomainDefinedAttribute element;
			// The loop stops once the subcontext has used tlvByteCount bytes. Each element is
			// decoded with its own tag and length because it is passed explicit = true.
			while (! subCtx.expired())
			{
				element = new BuiltInDomainDefinedAttribute();
				element.decode(buffer, true, 0);
				v.add(element);
			} // while
            
            // The one-to-four count is checked only after the whole content is read, so a list of
            // five or more is fully consumed before it is rejected. An empty SEQUENCE fails the
            // lower bound.
            elements = new BuiltInDomainDefinedAttribute[v.size()];
            v.toArray(elements);

            /* Sanity check number of records */
			if (elements.Length < 1)
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(ConstraintName, elements.Length);
            if (elements.Length > 4)
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(ConstraintName, elements.Length);            
		}  // decode

		
		/// <summary>
		/// BER encode the sequence-of into the supplied buffer.
        /// The explicit flag tells whether the tag and length
		/// are to be written as well.  BER encoding produces T[L]V 
		/// tuple encoded right to left so this function encodes
		/// the set of elements right to left in reverse order.
		///
		/// Returns the number of bytes encoded.
		/// </summary>
		/// <param name="buffer">Asn1BerEncodeBuffer to encode sequence-of in.</param>
		/// <param name="explicit">Indicates if type tags are expected or not.</param>
		/// <returns>Number of bytes encoded.</returns>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">Thrown if an ASN.1 encoding error is encountered.</exception>
		public override int encode
		(
			com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer,
			bool @explicit
		)
		{
			// Encode applies the same count limits as decode, so a list outside one to four is
			// never written.
			int totalLength = 0;

            /* SizeOf check */
			if (elements.Length < 1)
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(ConstraintName, elements.Length);
            if (elements.Length > 4)
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(ConstraintName, elements.Length);            
		
			for (int i = elements.Length - 1; i >= 0; i--)
				totalLength += elements[i].encode(buffer, true);
    
			// The SEQUENCE tag and length go in after the elements because their summed size is
			// known only then. They still end up in front in the output.
			if (@explicit == true)
				totalLength += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, totalLength);

			return totalLength;
		} // encode     

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    string elementName = _varName + "[" + i + "]";
                    elements[i].print(_out, elementName, _level);
                }
            }
        }
    }
    
    
}
