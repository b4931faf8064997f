/*
 * Represents a poste restante address as a PDS parameter built from a printable string and a
 * teletex string. It adds no fields of its own, and both BER encoding and decoding pass straight
 * to PDSParameter. The static constructor resets PDSParameter's statics and then sets the asn1j
 * encoding key, before any member of this type is used.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class PosteRestanteAddress : tr.gov.galrebex.renvevik.raldevia.asn.x509.PDSParameter
	{
		private const long serialVersionUID = 55L;
		
		/// <summary>
		/// Calling this empty method runs the static constructor, if it has not run yet.
		/// </summary>
		public static void StaticInit()
		{
		}
		
		public PosteRestanteAddress()
		{
		}
		
		public PosteRestanteAddress(global::com.garlabex.asn1j.runtime.Asn1PrintableString printable_string_, global::com.garlabex.asn1j.runtime.Asn1T61String teletex_string_) : 
				base(printable_string_, teletex_string_)
		{
		}
		
		public PosteRestanteAddress(string printable_string_, string teletex_string_) : 
				base(printable_string_, teletex_string_)
		{
		}
		
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The flag goes to int and back unchanged, so the base decode gets the same explicit
			// setting.
			int i = @explicit?1:0;
			base.decode(buffer, i != 0, implicitLength);
		}
		
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int i = @explicit?1:0;
			int ret_val = base.encode(buffer, i != 0);
			return ret_val;
		}
		
		static PosteRestanteAddress()
		{
			// The base statics are reset first, so the key set next is applied to a fresh state.
			tr.gov.galrebex.renvevik.raldevia.asn.x509.PDSParameter.ResetStatics();
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}
		
		/// <summary>
		/// Rebuilds an instance during .NET serialization by passing the stored state to the base
		/// constructor.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
        protected PosteRestanteAddress(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
	}
}
