/*
 * Reads and writes a BER SEQUENCE OF ESSCertID, held in the public elements array. decode
 * optionally matches the outer SEQUENCE tag, decodes IDs until the content is used up, and assigns
 * them to elements before checking for a trailing end-of-contents tag. encode writes the IDs from
 * last to first, then adds the outer tag and length when explicit is true, and returns the byte
 * count. elements must be set before encode or getLength.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	///<summary>ASN.1 "SEQUENCE OF" type: _SeqOfESSCertID </summary>
	[Serializable()]
public class _SeqOfESSCertID : com.garlabex.asn1j.runtime.Asn1Type
{
	private const long serialVersionUID = 55L;

	public ESSCertID[] elements;
	
	public _SeqOfESSCertID() {
		elements = null;
	}

	/// <summary>
	/// With explicit false, implicitLength is the content length left after the caller's tag.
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
			// Stops once the context has used up tagLength bytes, so empty content gives a
			// zero-length array.
			if (context.expired()) break;
			ESSCertID element = new ESSCertID();
			// Each ID reads its own tag since explicit is true.
			element.decode(buffer, true, mark1);
			v.Add(element);
				
		} while (true);
		
		try {
			// elements is assigned here, before the end-of-contents check below. If that check
			// throws, elements already holds the decoded IDs.
			elements = new ESSCertID[v.Count];
			v.CopyTo((System.Array)elements);
		} catch(com.garlabex.asn1j.runtime.Asn1Exception ex) {
			throw ex;
		}
		
		// Returns unless explicit is true and tagLength equals -9999. Only in that case is an
		// end-of-contents tag matched.
		if (!@explicit || tagLength != -9999) return;
		try { matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC); }
		catch(com.garlabex.asn1j.runtime.Asn1Exception ex) { throw ex; }
	}

	public override int encode
		(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
	{
		int totalEncodedLength = 0;
					
		// Writes from last to first because the buffer is filled from the end. Example: IDs of 30
		// and 40 bytes give 70, or 72 with the outer SEQUENCE tag and short length.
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
	public _SeqOfESSCertID (int numRecords)
	{
		// Creates numRecords null slots that must be filled before encode.
		elements = new ESSCertID [numRecords];
	}

	/**
	 * Constructor accepting an array of values.
	 */
	public _SeqOfESSCertID(ESSCertID[] elements_)
	{
		elements = elements_;
	}

	// returns the number of received items
	public override int getLength ()
	{
		return elements.Length;
	}

    static _SeqOfESSCertID()
	{
		// This type passes CmsConstants.ConstantBytes to Asn1Type.setKey, not the
		// SecondaryBlob.Data that the other SEQUENCE OF types pass.
		com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.CmsConstants.ConstantBytes);
	}
		protected  _SeqOfESSCertID(System.Runtime.Serialization.SerializationInfo d, System.Runtime.Serialization.StreamingContext e): base(d, e)
		{
		}
}

}
