/*
 * Models an issuer alternative name as a GeneralNames subtype and adds no fields of its own. Every
 * constructor and both BER methods pass straight through to GeneralNames. The static constructor
 * registers EncodingKeys2.KeyHolder with Asn1Type before any instance or static member is used.
 */
using System;
using IKVM.Attributes;

using Runtime = global::ikvm.runtime.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class IssuerAltName : GeneralNames
	{
		/// <summary>
		/// Java-style serialization version marker; changing it breaks compatibility with
		/// previously serialized forms.
		/// </summary>
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Empty body: calling it only forces the static constructor below to run.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeType()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IssuerAltName()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IssuerAltName(int numRecords)
			: base(numRecords)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IssuerAltName(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName[] elements_)
			: base(elements_)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The flag passes through an int and back unchanged, so decoding depends entirely on
			// GeneralNames.decode.
			int explicitFlag = @explicit ? 1 : 0;
			base.decode(buffer, explicitFlag != 0, implicitLength);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int explicitFlag = @explicit ? 1 : 0;
			// Returns whatever length the base encoder reports, unchanged.
			int length = base.encode(buffer, explicitFlag != 0);
			return length;
		}

		static IssuerAltName()
		{
			// Touches GeneralNames before setKey is called.
			global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames.DoNothing();
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys2.KeyHolder);
		}

		/// <summary>
		/// Deserialization constructor for .NET serialization, hidden from the Java-facing API.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		protected IssuerAltName(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
