/*
 * Treats an archive time-stamp token as a ContentInfo. Construction, decoding and encoding all go
 * to the base class unchanged, and only the static setup belongs to this type.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	
	[global::System.Serializable]
	public class ArchiveTimeStampToken : global::tr.gov.galrebex.renvevik.raldevia.asn.cms.ContentInfo
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Runs once, on first use of the type: the ContentInfo call comes first, then setKey.
		/// </summary>
		static ArchiveTimeStampToken()
		{
			global::tr.gov.galrebex.renvevik.raldevia.asn.cms.ContentInfo.WarmUp();
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
		}

		public static void InitTokenStatics()
		{
		}

		public ArchiveTimeStampToken()
		{
		}

		/// <summary>
		/// The content type is given here as an object identifier and, in the next constructor, as
		/// an int array of its arcs.
		/// </summary>
		public ArchiveTimeStampToken(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier contentType_, global::com.garlabex.asn1j.runtime.Asn1OpenType content_) 
			: base(contentType_, content_)
		{
		}

		public ArchiveTimeStampToken(int[] contentType_, global::com.garlabex.asn1j.runtime.Asn1OpenType content_) 
			: base(contentType_, content_)
		{
		}

				[global::IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool flag = @explicit;
			// explicit and implicitLength pass through unchanged, so decoding matches ContentInfo
			// exactly.
			base.decode(buffer, flag, implicitLength);
		}

				[global::IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool flag = @explicit;
			// Returns the byte count that the base encoding reports.
			int num = base.encode(buffer, flag);
			return num;
		}

		[global::IKVM.Attributes.HideFromJava]
		protected ArchiveTimeStampToken(global::System.Runtime.Serialization.SerializationInfo @P_0, global::System.Runtime.Serialization.StreamingContext @P_1) : 
			base(@P_0, @P_1)
		{
		}
	}
}
