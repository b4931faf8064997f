using System;

namespace com.garlabex.asn1j.runtime
{
	/// <summary> The {@link Asn1Type} class that maps to the DATE aliased type defined 
	/// from the Universal Time defined in X.680.
	/// <p>
	/// The PER <code>encode</code> and <code>decode</code> methods use methods 
	/// from the <code>com.garlabex.asn1j.runtime.Asn1PerTime</code> class to process 
	/// a date which is defined as part of the Universal Time (see X.680 38.3).
	/// The DATE type is defined in GSER (see RFC3641 4.3.8.3).
	/// </p>
    /// </summary>
	
	[Serializable]
	public class Asn1Date : Asn18BitCharString
    {
		/// <summary>
		/// TAG is the global universal tag (LBER/BER tag) associated with this class. The tag value is 31.
		/// </summary>
		
		public static Asn1Tag TAG
		{
			
			// Returns the one shared tag instance, so every date value and every BER method below
			// uses the same tag object.
			get
			{
				return DateTag;
			}
			
		}

		/// <summary>
		/// The universal tag number 31 here and the 31 passed to the base constructors must stay
		/// equal. Otherwise BER coding under this tag and the base string type would disagree.
		/// </summary>
		internal static Asn1Tag DateTag = new Asn1Tag(0, 0, 31);
		
		
		/// <summary> Encodes a string as a date value in this object into PER-encoded form.
		/// 
		/// </summary>
		/// <param name="apeb">the buffer into which the date will be encoded.
        /// </param>
		/// <exception cref="Asn1Exception">if the string cannot be encoded (for 
        /// example due to an unsupported data format). 
		/// </exception>
		/// <exception cref="IOException">if an IO error occurs while encoding.
        /// </exception>
		
		public override void  encode(Asn1PerEncodeBuffer apeb)
		{
			// The stored text goes to the shared time helper. The constant is passed unchanged,
			// and decode below passes the same value, so change both together.
			Asn1PerTime.encodeDate((Asn1PerEncodeBuffer) apeb, this.value, 13312);

		}
		
		/// <summary> Constructor initializing the date.
		/// </summary>
		
		public Asn1Date(): base((System.Int16) 31)
        {
		}
		
		
		/// <summary> Constructor initializing the date with a user-supplied string.</summary>
		/// <param name="str">a string containing the initial date value.
        /// </param>
		
		public Asn1Date(System.String str): base(str, (System.Int16) 31)
        {
		}
		
		
		/// <summary> Decodes this object from BER/DER-encoded form.
		/// 
		/// </summary>
		/// <param name="abdb">the buffer from which the encoded date will be
		/// decoded.
		/// </param>
		/// <param name="b">flag which indicates if the tag for this complete type is 
		/// expected or not. If true then just the data element will be processed.
		/// </param>
		/// <param name="i">the length of the component. This is typically supplied 
		/// by the containing type and is totally independent of 
		/// the type itself.
		/// </param>
		/// <exception cref="Asn1Exception">if the date is incorrectly encoded.
		/// </exception>
		/// <exception cref="IOException">if an IO error occurs while decoding.
		/// </exception>
		
		public override void  decode(Asn1BerDecodeBuffer abdb, bool b, int i)
        {
			// The base string decoder reads the contents under the DATE tag, and the supplied
			// length is passed through unchanged.
			base.decode(abdb, b, i, DateTag);

		}
		
		/// <summary> Encodes this object tinto BER/DER-encoded form.
		/// 
		/// </summary>
		/// <param name="abeb">the buffer into which the date will be encoded.
		/// </param>
		/// <param name="b">flag which indicates if the tag for this complete type should also 
		/// be encoded. If true then the tag will be encoded. False only encodes the data 
		/// element.
		/// 
		/// </param>
		/// <returns> the length in bytes of the encoded date.
		/// </returns>
		/// <exception cref="Asn1Exception">if the string cannot be encoded (for 
		/// example due to an unsupported data format). 
		/// </exception>
		
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)  
        {
			// The base encoder writes the text under the DATE tag and returns the total byte
			// count, including the tag when it is requested.
			return encode(abeb, b, DateTag);
		}
		
		/// <summary> Encodes this object into BER/DER-encoded form
		/// </summary>
		/// <param name="abos">the stream into which the date will be encoded.
		/// </param>
		/// <param name="b">flag which indicates if the tag for this complete type should also 
		/// be encoded. If true then the tag will be encoded. False only encodes the data 
		/// element.
		/// 
		/// </param>
		/// <exception cref="Asn1Exception">if the date cannot be encoded.
		/// </exception>
		/// <exception cref="IOException">if an IO error occurs during encoding.
		/// </exception>
		
		public override void  encode(Asn1BerOutputStream abos, bool b)  
        {
			// The stream variant writes the text directly as a character string under the same tag
			// as the buffer variant.
			abos.encodeCharString(this.value, b, DateTag);
		}

		/// <summary> Decodes a data from the input stream into this object. 
		/// 
		/// </summary>
		/// <param name="apdb">the buffer to be decoded.
		/// </param>
		/// <exception cref="Asn1Exception">if the date string cannot be correctly 
		/// decoded from the buffer.
		/// </exception>
		/// <exception cref="IOException">if an IO error occurs during decoding.
		/// </exception>
		
		public override void  decode(Asn1PerDecodeBuffer apdb)
		{
			// Replaces the whole stored text with the helper's result, using the same constant as
			// encode.
			this.value = Asn1PerTime.decodeDate(apdb, 13312);

		}


		/// <summary> Encodes this object into PER-encoded form.
		/// 
		/// </summary>
		/// <param name="apos">the output stream on which the encoded data will be written.
        /// </param>
		/// <exception cref="Asn1Exception">if the string cannot be encoded (for 
        /// example due to an unsupported data format). 
		/// </exception>
		/// <exception cref="IOException">if an IO error occurs while encoding.
        /// </exception>

		public override void encode (Asn1PerOutputStream apos)  
		{
			// The bit-level work is reused through the stream's own encode buffer.
			encode (apos.encodeBuffer);
			// Only completed bytes are flushed, since PER output is bit-aligned and a partial byte
			// may remain.
			apos.FlushCompleteBytes (false);
		}
	}
}
