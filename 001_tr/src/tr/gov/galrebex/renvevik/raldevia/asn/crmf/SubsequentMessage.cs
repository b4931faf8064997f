/*
 * Represents an ASN.1 INTEGER with two named values, 0 and 1, and prints it as one labelled,
 * indented line. The static constructor decodes the label once and also calls setKey, so print
 * relies on that constructor having run.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	[Serializable]
	public class SubsequentMessage : Asn1Integer
	{
		private new const long serialVersionUID = (long)55L;

		/// <summary>
		/// These are constants only. The long passed to the constructor is stored as given, without
		/// being checked against them.
		/// </summary>
		public const int encrCert = (int)0;

		public const int challengeResp = (int)1;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string A;

		static SubsequentMessage()
		{
			A = DecodeText("0\u0007)", 16, 58, 9, 7, 101);
			setKey(CrmfKeyMaterial.KeyBytes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SubsequentMessage()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SubsequentMessage(long value_)
			: base(value_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// The line holds the name, then the label, then the integer's text, after the
			// indentation for _level.
			_out.println(new StringBuilder().append(_varName).append(SubsequentMessage.A).append(toString()).toString());
		}

		/// <summary>
		/// The key index is index % keys.Length, so an empty key array would throw
		/// DivideByZeroException for non-empty text.
		/// </summary>
		private static string DecodeText(string text, params int[] keys)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ keys[index % keys.Length]);
			}
			return java.lang.String.instancehelper_intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HideFromJava]
		protected SubsequentMessage(SerializationInfo g, StreamingContext h)
			: base(g, h)
		{
		}
	}
}
