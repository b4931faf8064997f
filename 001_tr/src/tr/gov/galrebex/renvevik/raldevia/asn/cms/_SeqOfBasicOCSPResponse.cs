/*
 * Reads and writes a BER SEQUENCE OF BasicOCSPResponse, held in the public elements array. decode
 * takes an optional outer SEQUENCE tag, decodes responses until the enclosing length is used up,
 * and then stores them as a fresh array. encode does the opposite: it writes each response from
 * last to first, then the outer tag and length if explicit is true, and returns the total bytes
 * written. A null elements array is skipped by print, but encode and getLength dereference it.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	///<summary>ASN.1 "SEQUENCE OF" type: _SeqOfBasicOCSPResponse </summary>
	[Serializable()]
public class _SeqOfBasicOCSPResponse : com.garlabex.asn1j.runtime.Asn1Type
{
	private const long serialVersionUID = 55L;

	public tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse[] elements;
	
	/**
	 * Constructor accepting an array of values.
	 */
	public _SeqOfBasicOCSPResponse(tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse[] elements_)
	{
		elements = elements_;
	}
	
	public _SeqOfBasicOCSPResponse() {
		elements = null;
	}

	/// <summary>
	/// tagLength comes from the matched SEQUENCE tag when explicit is true, or from implicitLength
	/// when the caller has already read the tag.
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
			// Stops as soon as the context says the content of length tagLength has been read. An
			// empty SEQUENCE therefore gives an empty array, not null.
			if (context.expired()) break;
			tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse element = new tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse();
			// Each response is decoded with its own tag, since explicit is passed as true.
			element.decode(buffer, true, mark1);
			v.Add(element);
				
		} while (true);
		// For indefinite length the trailing end-of-contents marker still has to be read after the
		// last element.
		if (@explicit && tagLength == INDEFINITE_LENGTH)
			matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC);
		
		elements = new tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse[v.Count];
		v.CopyTo((System.Array)elements);
	}

	public override int encode
		(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
	{
		int totalEncodedLength = 0;
					
		// The outer tag and length are written after the contents, and the elements are written in
		// reverse. The buffer is filled from the end, so the output comes out in order.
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
				// Each element is printed under its indexed name, for example "resp[0]", at the
				// same level as the parent.
				string new_varName = _varName + "[" + i + "]";
				elements[i].print(_out, new_varName, _level);
			}
		}
    }

    // constructs an empty structure, initialized to hold givem 
    // number of received items
	public _SeqOfBasicOCSPResponse (int numRecords)
	{
		// Creates numRecords null slots that the caller must fill before encode.
		elements = new tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse [numRecords];
	}

	// returns the number of received items
	public override int getLength ()
	{
		return elements.Length;
	}

    /// <summary>
    /// Before first use, passes SecondaryBlob.Data to Asn1Type.setKey.
    /// </summary>
    static _SeqOfBasicOCSPResponse()
	{
		com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
	}
		protected  _SeqOfBasicOCSPResponse(System.Runtime.Serialization.SerializationInfo d, System.Runtime.Serialization.StreamingContext e): base(d, e)
		{
		}
}

}
