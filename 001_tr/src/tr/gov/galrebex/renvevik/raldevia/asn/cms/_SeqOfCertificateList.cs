/*
 * Reads and writes a BER SEQUENCE OF CertificateList, held in the public elements array. decode
 * optionally reads the outer SEQUENCE tag, decodes lists until the enclosing content is used up,
 * and replaces elements with the result. encode goes over elements in reverse, adds the outer tag
 * and length when explicit is true, and returns the number of bytes written. Callers must set
 * elements before encoding or calling getLength, because both dereference it directly.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	///<summary>ASN.1 "SEQUENCE OF" type: _SeqOfCertificateList </summary>
	[Serializable()]
public class _SeqOfCertificateList : com.garlabex.asn1j.runtime.Asn1Type
{
	private const long serialVersionUID = 55L;

	public tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList[] elements;
	/**
	 * Constructor accepting an array of values.
	 */
	public _SeqOfCertificateList(tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList[] elements_)
	{
		elements = elements_;
	}
	
	public _SeqOfCertificateList() {
		elements = null;
	}

	/// <summary>
	/// implicitLength is only used when explicit is false, meaning the caller has already read the
	/// tag and passes the content length.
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
			// Exits once the context has used up tagLength bytes of content. Zero-length content
			// gives a zero-length array.
			if (context.expired()) break;
			tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList element = new tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList();
			// With explicit true, every list reads its own tag and length.
			element.decode(buffer, true, mark1);
			v.Add(element);
				
		} while (true);
		// An indefinite-length outer encoding needs its end-of-contents marker read after the last
		// list.
		if (@explicit && tagLength == INDEFINITE_LENGTH)
			matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC);
		
		// decode always replaces elements with a new array, and any previous contents are dropped.
		elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList[v.Count];
		v.CopyTo((System.Array)elements);
	}

	public override int encode
		(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
	{
		int totalEncodedLength = 0;
					
		// Example: three lists of 100, 200 and 50 bytes total 350. Since 350 needs a three-byte
		// long-form length, explicit true adds four bytes including the tag, giving 354.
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
	public _SeqOfCertificateList (int numRecords)
	{
		// Gives numRecords null entries, and each one must be assigned before encode.
		elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList [numRecords];
	}

	// returns the number of received items
	public override int getLength ()
	{
		return elements.Length;
	}

    static _SeqOfCertificateList()
	{
		// Runs once, before the first use of the type, and passes SecondaryBlob.Data to
		// Asn1Type.setKey.
		com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
	}
		protected  _SeqOfCertificateList(System.Runtime.Serialization.SerializationInfo d, System.Runtime.Serialization.StreamingContext e): base(d, e)
		{
		}
}

}
