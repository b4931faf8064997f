using System;

namespace com.garlabex.asn1j.runtime
{
	/// <summary>
	/// The <code>Asn1DateTime</code> class maps to the DATE-TIME aliased data type 
	/// from the Universal Type class. The DATE-TIME data type is defined in X.680.
	/// <p>
	/// The PER <code>encode</code> and <code>decode</code> methods use methods from
	/// the <code>com.garlabex.asn1j.runtime.Asn1PerTime</code> class to process a date-time 
	/// value which is defined as part of the Universal Time (see X.680 38.3).  
	/// The DATE-TIME type is defined in GSER (see RFC3641 4.3.8.5).
	/// </p>
    /// </summary>
	[Serializable]
	public class Asn1DateTime : Asn18BitCharString
    {
		/// <summary>
		/// TAG is global universal tag (LBER/BER tag) associated with this class. The tag value is 33.
		/// </summary>
		public static Asn1Tag TAG
		{
			// Returns the shared static tag, so all date-time values encode and decode against one
			// tag object.
			get
			{
				return DateTimeTag;
			}
		}

		/// <summary>
		/// The universal tag number 33 here and the 33 passed to the base constructors must stay
		/// equal, so tag and string type agree.
		/// </summary>
		internal static Asn1Tag DateTimeTag = new Asn1Tag(0, 0, 33);
		
		
		/// <summary> Encodes a string as a date value in this object into PER-encoded form.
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
			// The stored text goes to the date-time helper, not the date helper. The constant
			// passed here matches the one used by decode below, so change both together.
			Asn1PerTime.encodeDateTime((Asn1PerEncodeBuffer) apeb, this.value, 14208);

		}
		
		/// <summary> Constructor initializing the date.
		/// </summary>
		
		public Asn1DateTime(): base((System.Int16) 33)
        {
		}
		
		/// <summary> Constructor initializing the date with a user-supplied string.</summary>
		/// <param name="str">a string containing the initial date value.
		/// </param>
		public Asn1DateTime(System.String str): base(str, (System.Int16) 33)
        {
		}
		

		/// <summary> Decodes this object from BER/DER-encoded form.
		/// </summary>
		/// <param name="abdb">the buffer from which the encoded date will be decoded.
		/// </param>
		/// <param name="b">flag which indicates if the tag for this complete type is 
		/// expected or not. If true then just the data element will be processed.
		/// </param>
		/// <param name="i">the length of the component. This is typically supplied by the containing type and 
		/// is totally independent of the type itself.
		/// </param>
		/// <exception cref="Asn1Exception">if the date is incorrectly encoded.
		/// </exception>
		/// <exception cref="IOException">if an IO error occurs while decoding.
		/// </exception>
		
		public override void  decode(Asn1BerDecodeBuffer abdb, bool b, int i)  
        {
			// The base string decoder reads the contents under the DATE-TIME tag, with the length
			// supplied by the containing type.
			base.decode(abdb, b, i, DateTimeTag);
		}

		/// <summary>
		/// Encodes this object tinto BER/DER-encoded form.
		/// </summary>
		/// <param name="abeb">the buffer into which the date will be encoded.
		/// </param>
		/// <param name="b">flag which indicates if the tag for this complete type should also be encoded. If true then the tag will 
		/// be encoded. False only encodes the data element.
		/// </param>
		/// <returns> the length in bytes of the encoded date.
		/// </returns>
		/// <exception cref="Asn1Exception">if the string cannot be encoded (for 
		/// example due to an unsupported data format). 
		/// </exception>
		
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)  
        {
			// Delegates to the base three-argument encoder with the DATE-TIME tag and returns the
			// encoded length in bytes.
			return encode(abeb, b, DateTimeTag);
		}
		
		/// <summary> Encodes this object into BER/DER-encoded form
		/// </summary>
		/// <param name="abos">the stream into which the date will be encoded.
		/// </param>
		/// <param name="b">flag which indicates if the tag for this complete type should also be encoded. If true then the tag will 
		/// be encoded. False only encodes the data element.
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
			abos.encodeCharString(this.value, b, DateTimeTag);
		}

		/// <summary> Decodes a data from the input stream into this object. 
		/// </summary>
		/// <param name="apdb">the buffer to be decoded.
		/// </param>
		/// <exception cref="Asn1Exception">if the date string cannot be correctly decoded 
		/// from the buffer.
		/// </exception>
		/// <exception cref="IOException">if an IO error occurs during decoding.
		/// </exception>
		
		public override void  decode(Asn1PerDecodeBuffer apdb)
		{
			// Overwrites the stored text with the decoded date-time, using the same constant as
			// encode.
			this.value = Asn1PerTime.decodeDateTime(apdb, 14208);

		}


		/// <summary> Encodes this object into PER-encoded form.
		/// </summary>
		/// <param name="apos">the output stream on which the encoded data will 
		/// be written.
        /// </param>
		/// <exception cref="Asn1Exception">if the string cannot be encoded (for 
        /// example due to an unsupported data format). 
		/// </exception>
		/// <exception cref="IOException">if an IO error occurs while encoding.
        /// </exception>
		
		public override void encode (Asn1PerOutputStream apos)  
		{
			// Encoding goes through the stream's own buffer, reusing the buffer-based PER path
			// above.
			encode (apos.encodeBuffer);
			// Only completed bytes are flushed out of the bit-aligned buffer.
			apos.FlushCompleteBytes (false);
		}
	}
}
