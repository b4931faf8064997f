/*
 * A serializable subtype of CRLDistributionPoints that adds no fields of its own. Its constructors
 * and its BER decode and encode overrides pass straight through to the base class, so its encoded
 * form is whatever the base type produces from its DistributionPoint elements. The only extra
 * behaviour is a static constructor that hands EncodingKeys2.KeyHolder to Asn1Type once, before
 * the type is first used.
 */
using System;
using IKVM.Attributes;
using IKVM.DotNet;
using IKVM.Runtime;
using global::com.garlabex.asn1j.runtime;

#pragma warning disable 1717
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class FreshestCRL : tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLDistributionPoints
	{
		/// <summary>
		/// Runs once, before the first instance is created or any static member is touched, so the
		/// key is already set when encoding or decoding starts.
		/// </summary>
		static FreshestCRL()
		{
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys2.KeyHolder);
		}

		/// <summary>
		/// Used by .NET serialization to rebuild an instance; all state is restored by the base
		/// constructor.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected FreshestCRL(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e)
			: base(d, e)
		{
		}

		private const long serialVersionUID = 55L;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FreshestCRL() : base()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FreshestCRL(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DistributionPoint[] elements_) : base(elements_)
		{
		}

		/// <summary>
		/// numRecords is passed unchanged to the base, which decides how it is used.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FreshestCRL(int numRecords) : base(numRecords)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The flag is turned into 1 for true or 0 for false and then back into a bool, so the
			// base receives the same value as @explicit.
			int a;
			if (@explicit)
				a = 1;
			else
				a = 0;
			base.decode(buffer, a != 0, implicitLength);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int a;
			if (@explicit)
				a = 1;
			else
				a = 0;
			// The base result is returned as is.
			int i4 = base.encode(buffer, a != 0);
			return i4;
		}
	}
}
#pragma warning restore 1717
