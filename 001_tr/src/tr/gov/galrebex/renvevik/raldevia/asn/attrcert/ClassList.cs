/*
 * Represents an ASN.1 BIT STRING whose bit positions 0 to 5 carry the named levels declared below.
 * Each public constructor passes its input to the Asn1BitString base and then turns on
 * trimZeroBits. The byte-array form does this through the (int, byte[]) constructor. The
 * serialization constructor only passes through, and the static constructor prepares the base
 * runtime before any instance is built.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	[global::System.Serializable]
	public class ClassList : com.garlabex.asn1j.runtime.Asn1BitString 
	{
		private const long serialVersionUID = (long)(55);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ReservedHook()
		{
		}

		/// <summary>
		/// These are bit indices, not masks, so confidential means bit 3 of the string, not the
		/// value 8.
		/// </summary>
		public new const int unmarked = (int)(0);
		public new const int unclassified = (int)(1);
		public new const int restricted = (int)(2);
		public new const int confidential = (int)(3);
		public new const int secret = (int)(4);
		public new const int topSecret = (int)(5);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ClassList()
			: base()
		{
			// One zero byte is enough room for all six named bits.
			base.value = new byte[1];
			base.trimZeroBits = true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ClassList(bool[] bitValues)
			: base(bitValues)
		{
			base.trimZeroBits = true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ClassList(int numbits_, byte[] data)
			: base(numbits_, data)
		{
			base.trimZeroBits = true;
		}

		/// <summary>
		/// numbits is data.Length * 8, so every bit of the array counts: a 2-byte array is treated
		/// as a 16-bit string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ClassList(byte[] data)
			: this(data.Length * 8, data)
		{
		}

		/// <summary>
		/// Runs once, before the type is first used. It warms up the bit-string runtime, then
		/// passes AttrCertByteData.PayloadBytes to Asn1Type.setKey.
		/// </summary>
		static ClassList()
		{
			com.garlabex.asn1j.runtime.Asn1BitString.Warmup();
			com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttrCertByteData.PayloadBytes);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { @"com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		public ClassList(string value_)
			: base(value_)
		{
			base.trimZeroBits = true;
		}

		[IKVM.Attributes.HideFromJava]
		protected ClassList(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ClassList(global::java.util.BitSet bitSet)
			: base(bitSet)
		{
			base.trimZeroBits = true;
		}
	}
}
