/*
 * Defines a sealed, serializable exception type that adds no state of its own. Each constructor
 * forwards its message, its cause or its serialization data straight to the base class.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.mirilio.smartcard.Aid
{
	[SourceFile("SignedDataException.java")]
	[Serializable]
	public sealed class SignedDataException : q
	{
		[LineNumberTable(new byte[] { 159, 167, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignedDataException(string str) : base(str)
		{
		}

		/// <summary>
		/// The causing exception t is passed to the base along with the message.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 171, 106 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignedDataException(string str, Exception t) : base(str, t)
		{
		}

		/// <summary>
		/// Deserialization constructor that rebuilds the exception through the base class;
		/// HideFromJava keeps it out of the Java-side view.
		/// </summary>
		[HideFromJava]
		protected SignedDataException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
