using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.depo
{
internal class ByteTableHolder : java.lang.Object
{
	[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
	public static byte[] Table;

	[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
	public static void NoOp()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ByteTableHolder()
	{
	}

	/// <summary>
	/// Runs once before Table or NoOp is first used, so Table is always a 64-byte array by then.
	/// </summary>
	static ByteTableHolder()
	{
		// Placeholder: the real 64-byte key table must be supplied from a secure source.
		Table = new byte[64];
	}
}
}
