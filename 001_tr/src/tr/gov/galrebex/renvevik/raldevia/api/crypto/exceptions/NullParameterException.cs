/*
 * Defines the error for a null parameter as a subclass of CMSException. Its default message is not
 * read from the bundle but built once in the static constructor. That constructor decodes a
 * character array and interns the result into defaultMessage.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ikvm.@internal;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions
{
	[Serializable]
	public class NullParameterException : CMSException
	{
		/// <summary>
		/// Set only in the static constructor, which the runtime runs before the first constructor
		/// call, so base(defaultMessage) never sees it unassigned.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string defaultMessage;

		static NullParameterException()
		{
			char[] chars = "\ua021\u001b\u4454\b!\0\r".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// The mask cycles with a period of five by index. For example, index 6 gives 6 % 5
				// = 1, which selects 119, and index 5 wraps to case 0, which selects 123.
				int mask = (i % 5) switch
				{
					0 => 123, 
					1 => 119, 
					2 => 71, 
					3 => 1, 
					_ => 78, 
				};
				// XOR with the same mask is its own inverse, so each stored character is restored
				// in place.
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interned through the Java string helper, so equal strings share one instance on the
			// Java side.
			defaultMessage = global::java.lang.String.instancehelper_intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NullParameterException() : base(defaultMessage)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NullParameterException(string mesaj) : base(mesaj)
		{
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Init()
		{
		}

		[HideFromJava]
		protected NullParameterException(SerializationInfo b, StreamingContext c) : base(b, c)
		{
		}
	}
}
