/*
 * Java-style enum with two values, exposed as TCKK and ESIGNATURE. The static constructor decodes
 * both names with one shared XOR key and builds one instance per name, with ordinals 0 and 1. It
 * then records them in enumValues in ordinal order, and values and valueOf read that state
 * afterwards. All static fields are filled inside the single static constructor, so they are ready
 * before any property returns an instance.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	[global::System.Serializable]
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/Application;>;")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class Application : global::java.lang.Enum
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application TckkApplication;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application EsignatureApplication;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application[] enumValues;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] enumNames;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()V")]
		private Application(string aName, int aOrdinal) : base(aName, aOrdinal)
		{
		}

		public static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application TCKK
		{
			get
			{
				return TckkApplication;
			}
		}

		public static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application ESIGNATURE
		{
			get
			{
				return EsignatureApplication;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application[] values()
		{
			// Returns a copy, so callers cannot reorder or replace the shared instances; the first
			// element is TCKK.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application[])enumValues.Clone();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application valueOf(string name)
		{
			// Matches the name against the decoded names set in the constructors. An unknown name
			// makes java.lang.Enum.valueOf throw IllegalArgumentException.
			return (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application)(object)global::java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application>.Value, name);
		}

		/// <summary>
		/// Same XOR decode as the other helpers. Because i restarts at 0 on each call, each name is
		/// decoded from the start of the shared key.
		/// </summary>
		private static string decode(string aEncoded, char[] aKey)
		{
			char[] lChars = global::java.lang.String.instancehelper_toCharArray(aEncoded);
			for (int i = 0; i < lChars.Length; i++)
			{
				lChars[i] = (char)(lChars[i] ^ aKey[i % aKey.Length]);
			}
			return global::java.lang.String.instancehelper_intern(new string(lChars));
		}

		static Application()
		{
			// One key serves both names, so changing it changes how both stored strings decode.
			char[] lKey = new char[] { (char)100, (char)20, (char)111, (char)1, (char)82 };
			string[] lNames = new string[2];
			lNames[0] = decode("!G&F\u001C%@:S\u0017", lKey);
			lNames[1] = decode("0W$J", lKey);
			enumNames = lNames;
			// Runs after enumNames is filled, because each constructor call reads its name from
			// that array. Reversing the order would index a null array.
			TckkApplication = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application(enumNames[1], 0);
			EsignatureApplication = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application(enumNames[0], 1);
			// Filled last and in ordinal order, so values() lists TCKK first and ESIGNATURE
			// second.
			enumValues = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application[2]
			{
				TckkApplication,
				EsignatureApplication
			};
		}
	}
}
