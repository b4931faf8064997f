/*
 * Builds the message for a failed ASN.1 value parse, always starting with "Value parse failed."
 * and quoting the input string, and hands it to the Asn1Exception base.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1ValueParseException : Asn1Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 144, 63, 3 })]
		public Asn1ValueParseException(string str) : base(new StringBuffer().append("Value parse failed.\nString: ").append(str).toString()) { }

		/// <summary>
		/// Adds the offset after the string: str "abc" and i 2 give "Value parse failed.\nString:
		/// abc, Offset: 2".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 145, 127, 19 })]
		public Asn1ValueParseException(string str, int i) : base(new StringBuffer().append("Value parse failed.\nString: ").append(str).append(", Offset: ").append(i).toString()) { }

		[HideFromJava]
		protected Asn1ValueParseException(SerializationInfo aa, StreamingContext ac) : base(aa, ac) { }
	}
}
