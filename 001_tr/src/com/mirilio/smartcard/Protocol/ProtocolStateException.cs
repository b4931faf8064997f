/*
 * Defines a sealed RetryException subtype whose message always starts with "T1 Length Error",
 * either alone or followed by a caller-supplied detail.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;


namespace com.mirilio.smartcard.Protocol
{
	
	/// <summary>
	/// T=1 Exception indicating a length error. SW as specified in ISO 7816-3.  </summary>
	[Serializable]
	[SourceFile("T1BlockLengthException.java")]
	public sealed class ProtocolStateException : RetryException
	{
		/// <summary>
		/// Joins the fixed prefix and str, so str "LEN=0" gives the base the message "T1 Length
		/// Error, detail: LEN=0".
		/// </summary>
		[LineNumberTable(23), MethodImpl(MethodImplOptions.NoInlining)]
		public ProtocolStateException(string str) : base((new StringBuilder()).append("T1 Length Error, detail: ").append(str).ToString())
		{
		}
		
		[LineNumberTable(16), MethodImpl(MethodImplOptions.NoInlining)]
		public ProtocolStateException() : base("T1 Length Error")
		{
		}
		
		/// <summary>
		/// Deserialization constructor that forwards the stored state unchanged to the base class.
		/// </summary>
		[HideFromJava]
		protected ProtocolStateException(SerializationInfo a, StreamingContext l) : base(a, l)
		{
		}
	}
}
