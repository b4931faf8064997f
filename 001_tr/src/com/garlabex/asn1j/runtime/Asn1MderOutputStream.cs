/*
 * Output stream type that only passes the given OutputStream to the Asn1OutputStream constructor
 * and adds no behaviour.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using j = java;
namespace com.garlabex.asn1j.runtime
{
	public class Asn1MderOutputStream : Asn1OutputStream
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 143, 105 })]
		public Asn1MderOutputStream(OutputStream os) : 
			base(os)
		{
		}
	}
}
