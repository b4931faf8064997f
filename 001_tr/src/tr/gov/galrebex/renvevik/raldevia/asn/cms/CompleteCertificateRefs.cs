/*
 * Holds a sequence of OtherCertID items and converts it to and from BER. decode reads the items
 * one by one until the sequence length is used up, then replaces the elements array. encode writes
 * the items back in reverse order and can add the SEQUENCE header.
 */
using System;


using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class CompleteCertificateRefs : Asn1Type
	{
		//Constructors
		public CompleteCertificateRefs()
		{
			elements = null;
		}
		public CompleteCertificateRefs(int numRecords)
		{
			// Slots start null and must be filled before encode or print.
			elements = new OtherCertID[numRecords];
		}
		public CompleteCertificateRefs(OtherCertID[] elements_)
		{
			elements = elements_;
		}
		
		//Metotlar
		public override int getLength()
		{
			return elements.Length;
		}
		
		public override void  decode(Asn1BerDecodeBuffer buffer, bool tagExplicit, int implicitLength)
		{
			int result;
			
			if (tagExplicit)
			{
				// Get the tag and length
				result = matchTag(buffer, Asn1Tag.SEQUENCE);
			}
			else
			{
				// Without an explicit tag, the caller has already read the header and passes the
				// content length here.
				result = implicitLength;
			}
			
			int length_ = result;

			java.util.LinkedList tempList = new java.util.LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length_);
			int i = 0;
			while (true)
			{
				// The context counts consumed bytes against length_, so an empty sequence yields
				// an empty array.
				if (context.expired())
				{
					break;
				}
				OtherCertID element = new OtherCertID();
				element.decode(buffer, true, i);
				tempList.add(element);
			}
			if (tagExplicit && length_ == INDEFINITE_LENGTH)
			{
				// An indefinite-length sequence ends with an EOC marker, which is consumed here so
				// that the buffer is left past it.
				matchTag(buffer, Asn1Tag.EOC);
			}
			
			elements = new OtherCertID[tempList.size()];
			tempList.toArray(elements);
		}
		
		public override int encode(Asn1BerEncodeBuffer buffer, bool tagExplicit)
		{
			int totalBytesEncoded = 0;
			
			// The header is written after its contents, so the buffer fills from the end; items 2,
			// 1, 0 are written in that order and decode back as 0, 1, 2.
			for (int i = (elements.Length - 1); i >= 0; i--)
			{
				int byteCount = elements[i].encode(buffer, true);
				totalBytesEncoded += byteCount;
			}
			
			if (tagExplicit)
			{
				totalBytesEncoded += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, totalBytesEncoded);
			}
			
			return totalBytesEncoded;
		}
		
		public override void  print(java.io.PrintStream _out, System.String _varName, int _level)
		{
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					System.String temp_varName = _varName + "[" + i + "]";
					elements[i].print(_out, temp_varName, _level);
				}
			}
		}
		//Degiskenler
		private const long serialVersionUID = 55L;
		public OtherCertID[] elements;
		
		static CompleteCertificateRefs()
		{
			{
				setKey(SecondaryBlob.TimestampKey);
			}
		}
	}
}
