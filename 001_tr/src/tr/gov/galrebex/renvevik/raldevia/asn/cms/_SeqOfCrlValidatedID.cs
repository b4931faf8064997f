/*
 * Reads and writes a BER SEQUENCE OF CrlValidatedID, kept in the public elements array. decode
 * optionally matches the outer SEQUENCE tag, decodes entries until the content is used up, and
 * stores them in a new array. encode writes the entries from last to first, then the outer tag and
 * length when explicit is true, and returns the total length. elements must be set before encode
 * or getLength.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	///<summary>ASN.1 "SEQUENCE OF" type: _SeqOfCrlValidatedID </summary>
	[Serializable()]
public class _SeqOfCrlValidatedID : com.garlabex.asn1j.runtime.Asn1Type
{
	private const long serialVersionUID = 55L;

	public CrlValidatedID[] elements;
	
	public _SeqOfCrlValidatedID() {
		elements = null;
	}

	/// <summary>
	/// The content length comes from the matched SEQUENCE tag when explicit is true, or else from
	/// implicitLength.
	/// </summary>
	public override void decode
		(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
	{
    	int tagLength = implicitLength;
		int mark1      = 0;
    
    	if (@explicit) {
			try { tagLength = matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE);  }
    		catch (com.garlabex.asn1j.runtime.Asn1Exception e) { throw e; }
    	}
		
		System.Collections.ArrayList v = new System.Collections.ArrayList();
		
		com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext (buffer, tagLength);
		
		do {
			// The context ends the loop once tagLength bytes of content have been read, so an
			// empty SEQUENCE gives an empty array.
			if (context.expired()) break;
			CrlValidatedID element = new CrlValidatedID();
			// Each entry reads its own tag because explicit is true.
			element.decode(buffer, true, mark1);
			v.Add(element);
				
		} while (true);
		// After indefinite-length content, the end-of-contents marker must be read to move past
		// the value.
		if (@explicit && tagLength == INDEFINITE_LENGTH)
			matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC);
		
		elements = new CrlValidatedID[v.Count];
		v.CopyTo((System.Array)elements);
	}

	public override int encode
		(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
	{
		int totalEncodedLength = 0;
					
		// The contents are written backward, and the tag and length after them, because the buffer
		// is filled from the end. Example: entries of 8 and 9 bytes give 17, or 19 with the outer
		// SEQUENCE header.
		for (int i = elements.Length - 1; i >= 0 ; i--) {
			int encodedLength = elements[i].encode (buffer, true);
		    totalEncodedLength += encodedLength;
		}
		
		if (@explicit) {
		    totalEncodedLength += buffer.encodeTagAndLength
    			(com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, totalEncodedLength);
		}
		
		return totalEncodedLength;
    }

	public override void print (java.io.PrintStream _out, string _varName, int _level)
	{
		if (elements != null)
		{
			for (int i = 0; i < elements.Length; i++)
			{
				string new_varName = _varName + "[" + i + "]";
				elements[i].print(_out, new_varName, _level);
			}
		}
    }

    // constructs an empty structure, initialized to hold givem 
    // number of received items
	public _SeqOfCrlValidatedID (int numRecords)
	{
		// All numRecords slots start null and must be filled before encode.
		elements = new CrlValidatedID [numRecords];
	}

	/**
	 * Constructor accepting an array of values.
	 */
	public _SeqOfCrlValidatedID (CrlValidatedID[] elements_)
	{
		elements = elements_;
	}
	

	// returns the number of received items
	public override int getLength ()
	{
		return elements.Length;
	}

    /// <summary>
    /// Passes SecondaryBlob.Data to Asn1Type.setKey once, before the type is first used.
    /// </summary>
    static _SeqOfCrlValidatedID()
	{
		com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
	}
		protected  _SeqOfCrlValidatedID(System.Runtime.Serialization.SerializationInfo d, System.Runtime.Serialization.StreamingContext e): base(d, e)
{
}
}

}
