/*
 * Declares a PDSParameter subclass that adds no fields or logic of its own. Each constructor hands
 * its printable and teletex string values to PDSParameter, and decode and encode forward the
 * buffer and explicit-tagging flag to the base implementation. A static constructor resets the
 * base statics and sets an encoding key before any member of this type is used.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class PostOfficeBoxAddress : PDSParameter
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static PostOfficeBoxAddress()
		{
			// Runs once, on first use of this type, before any constructor or static method here
			// executes.
			tr.gov.galrebex.renvevik.raldevia.asn.x509.PDSParameter.ResetStatics();
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}

		private const long serialVersionUID = 55L;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PostOfficeBoxAddress()
			: base()
		{
		}

		/// <summary>
		/// Both values go straight to PDSParameter, so null handling and validation are the base
		/// class's.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PostOfficeBoxAddress(global::com.garlabex.asn1j.runtime.Asn1PrintableString printable_string_, global::com.garlabex.asn1j.runtime.Asn1T61String teletex_string_)
			: base(printable_string_, teletex_string_)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PostOfficeBoxAddress(string printable_string_, string teletex_string_)
			: base(printable_string_, teletex_string_)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int explicitFlag;
			// The bool becomes 0 or 1 and is compared back to nonzero, so base.decode receives
			// exactly the caller's explicit value; implicitLength passes through unchanged.
			explicitFlag = @explicit ? 1 : 0;
			base.decode(buffer, explicitFlag != 0, implicitLength);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int explicitFlag;
			explicitFlag = @explicit ? 1 : 0;
			// Returns the length base.encode reports, after the same round trip of the explicit
			// flag.
			int result = base.encode(buffer, explicitFlag != 0);
			return result;
		}

		/// <summary>
		/// Used by .NET serialization to rebuild an instance; the base constructor restores all
		/// state.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected PostOfficeBoxAddress(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Has no body; calling it only ensures the static constructor above has run.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EmptyStaticInit()
		{
		}
	}
}
