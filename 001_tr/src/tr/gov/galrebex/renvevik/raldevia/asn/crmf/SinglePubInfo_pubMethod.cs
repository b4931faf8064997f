/*
 * Represents an ASN.1 INTEGER whose values are named by the four public constants, and prints
 * itself as one labelled line. The static constructor decodes the label into A and calls setKey
 * before any instance exists. print then joins the variable name, that label and the base
 * toString() result.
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
	public class SinglePubInfo_pubMethod : Asn1Integer
	{
		private new const long serialVersionUID = (long)55;

		/// <summary>
		/// These are named values 0 to 3. Neither constructor checks that a value is one of them,
		/// so any long is accepted.
		/// </summary>
		public const int dontCare = (int)0;

		public const int x500 = (int)1;

		public const int web = (int)2;

		public const int ldap = (int)3;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string A;

		static SinglePubInfo_pubMethod()
		{
			A = DecodeText("YBC", 121, 127, 99, 108, 79);
			setKey(CrmfKeyMaterial.KeyBytes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SinglePubInfo_pubMethod(long value_)
			: base(value_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SinglePubInfo_pubMethod()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(SinglePubInfo_pubMethod.A).append(
				toString()).toString());
		}

		/// <summary>
		/// Rebuilds a string by XORing each character with the keys in turn, choosing the key by
		/// index modulo the key count. With five keys, the sixth character reuses keys[0]. The
		/// result is interned.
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
		protected SinglePubInfo_pubMethod(SerializationInfo g, StreamingContext h)
			: base(g, h)
		{
		}
	}
}
