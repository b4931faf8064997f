/*
 * Defines a sealed RetryException subtype whose message always starts with "T1 EDC Error", either
 * alone or followed by a caller-supplied detail.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;


namespace com.mirilio.smartcard.Protocol
{
	
	/// <summary>
	/// T=1 Exception indicating a EDC error. SW as specified in ISO 7816-3.  </summary>
	[Serializable]
	[SourceFile("T1BlockEDCErrorException.java")]
	public sealed class NoResponseException : RetryException
	{
		[LineNumberTable(16), MethodImpl(MethodImplOptions.NoInlining)]
		public NoResponseException() : base("T1 EDC Error")
		{
		}
		
		/// <summary>
		/// Joins the fixed prefix and str, so str "timeout" gives the base the message "T1 EDC
		/// Error, detail: timeout".
		/// </summary>
		[LineNumberTable(23), MethodImpl(MethodImplOptions.NoInlining)]
		public NoResponseException(string str) : base((new StringBuilder()).append("T1 EDC Error, detail: ").append(str).ToString())
		{
		}
		
		/// <summary>
		/// Deserialization constructor that hands the stored state straight to the base class.
		/// </summary>
		[HideFromJava]
		protected NoResponseException(SerializationInfo a, StreamingContext l) : base(a, l)
		{
		}
	}
}
