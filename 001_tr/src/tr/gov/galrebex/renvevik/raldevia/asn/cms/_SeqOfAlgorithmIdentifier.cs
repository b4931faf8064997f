/*
 * Reads and writes a BER SEQUENCE OF AlgorithmIdentifier, kept in the public elements array.
 * decode takes an optional outer SEQUENCE tag, decodes elements until the content is used up, and
 * then replaces elements with what it read. encode writes the elements from last to first, then
 * adds the outer tag and length if asked, and returns the byte count. elements must be set, by
 * decode or a constructor, before encode or getLength, because neither checks it for null.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	///<summary>ASN.1 "SEQUENCE OF" type: _SeqOfAlgorithmIdentifier </summary>
	[Serializable()]
public class _SeqOfAlgorithmIdentifier : com.garlabex.asn1j.runtime.Asn1Type
{
	private const long serialVersionUID = 55L;

	public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier[] elements;
	
	public _SeqOfAlgorithmIdentifier() {
		elements = null;
	}

	/// <summary>
	/// With explicit true, the SEQUENCE tag is matched here and its length is used. With false, the
	/// caller has already read the tag and passes the content length in implicitLength.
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
			// The context reports expiry once the content covered by tagLength has been read. So
			// empty content ends the loop at once and leaves a zero-length array.
			if (context.expired()) break;
			tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier element = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
			// Passing true makes each element read its own tag.
			element.decode(buffer, true, mark1);
			v.Add(element);
				
		} while (true);
		// An indefinite-length SEQUENCE ends with an end-of-contents marker. It is read here so
		// the buffer is left positioned after the whole value.
		if (@explicit && tagLength == INDEFINITE_LENGTH)
			matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC);
		
		elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier[v.Count];
		v.CopyTo((System.Array)elements);
	}

	/**
	 * Constructor accepting an array of values.
	 */
	public _SeqOfAlgorithmIdentifier(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier[] elements_)
	{
		elements = elements_;
	}
	

	public override int encode
		(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
	{
		int totalEncodedLength = 0;
					
		// Example: elements encoding to 10 and 12 bytes give 22. With explicit true, a one-byte
		// SEQUENCE tag and a one-byte length are added, so 24 is returned.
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
	public _SeqOfAlgorithmIdentifier (int numRecords)
	{
		// Every slot starts null and must be filled before encode, which calls encode on each
		// entry.
		elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier [numRecords];
	}

	// returns the number of received items
	public override int getLength ()
	{
		return elements.Length;
	}

    /// <summary>
    /// Runs once before the type is first used and passes SecondaryBlob.Data to Asn1Type.setKey.
    /// </summary>
    static _SeqOfAlgorithmIdentifier()
	{
		com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
	}
		protected  _SeqOfAlgorithmIdentifier(System.Runtime.Serialization.SerializationInfo d, System.Runtime.Serialization.StreamingContext e): base(d, e)
		{
		}
}

}
