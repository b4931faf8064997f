/*
 * Reads and writes a BER SEQUENCE OF Attribute that must hold at least one element. decode
 * collects elements until the content bounds run out, consumes the end-of-contents marker for
 * indefinite length, then copies them into the array. encode checks the size and writes the
 * elements from last to first.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class CryptoInfos : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] elements;
		
		static CryptoInfos()
		{
			Asn1Type.setKey(SecondaryBlob.TimestampKey);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void MarkCryptoInfosInitialized()
		{
		}
		
		public CryptoInfos()
		{
			elements = null;
		}
		
		/// <summary>
		/// Creates numRecords null slots, which the caller must fill before calling encode.
		/// </summary>
		public CryptoInfos(int numRecords)
		{
			elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[numRecords];
		}
		
		public CryptoInfos(tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] elements_)
		{
			this.elements = elements_;
		}
		
		/// <summary>
		/// Returns the number of elements; this needs elements to be non-null.
		/// </summary>
		public override int getLength()
		{
			return elements.Length;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  decode(Asn1BerDecodeBuffer buffer, bool getExplicitMarker, int implicitLength)
		{
			
			int decodeLength;
			int explicitTagLen;
			
			if (getExplicitMarker)
			{
				explicitTagLen = matchTag(buffer, Asn1Tag.SEQUENCE);
			}
			else
				explicitTagLen = 0;
			decodeLength = getExplicitMarker ? explicitTagLen : implicitLength;
			System.Collections.ArrayList ab = new System.Collections.ArrayList();
			
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, decodeLength);
			// Stays 0, because each Attribute is decoded with its explicit tag and reads its own
			// length.
			int octstrcompLen1 = 0;
			do 
			{
				// The loop stops only when the decode context reports that the content is used up.
				if (context.expired())
					break;
				
				tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute tmp = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute();
				
				tmp.decode(buffer, true, octstrcompLen1);
				ab.Add(tmp);
			}
			while (true);
			// Indefinite-length content ends with an EOC tag, which has to be consumed here.
			if (getExplicitMarker && decodeLength == Asn1Type.INDEFINITE_LENGTH)
				matchTag(buffer, Asn1Tag.EOC);
			try
			{
				elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[ab.Count];
				ab.CopyTo(elements);
				// An empty SEQUENCE decodes without error up to this point, then fails the size
				// rule.
				if (elements.Length < 1)
					throw new Asn1ConsVioException("CryptoInfos.elements", (long) (elements.Length));
			}
			catch (Asn1Exception)
			{
				throw;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTag)
		{
			int encodeLength;
			encodeLength = 0;
			
			int octstrcompLen1;
			
			try
			{
				if (elements.Length < 1)
					throw new Asn1ConsVioException("CryptoInfos.elements", (long) (elements.Length));
			}
			catch (Asn1Exception)
			{
				throw;
			}
			// Index order runs backward, for example 2, 1, 0 for three elements, so the first
			// element ends up first in the output.
			for (int octstrsize1 = elements.Length - 1; octstrsize1 >= 0; --octstrsize1)
			{
				octstrcompLen1 = elements[octstrsize1].encode(buffer, true);
				encodeLength += octstrcompLen1;
			}
			
			if (explicitTag)
				encodeLength += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, encodeLength);
			return encodeLength;
		}
		
		/// <exclude/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  print(java.io.PrintStream _out, System.String _varName, int _level)
		{
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					// Each element is printed at the caller's level under an indexed name such as
					// "x[0]", with no enclosing braces.
					System.String tmpvarName = _varName + "[" + i + "]";
					elements[i].print(_out, tmpvarName, _level);
				}
			}
		}
		
		/// <exclude/>
		protected CryptoInfos(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}
	}
}
