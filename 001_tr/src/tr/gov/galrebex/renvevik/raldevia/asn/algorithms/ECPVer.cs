/*
 * Adds a printable form and the constant ecpVer1 = 1 to an ASN.1 integer type, while encoding and
 * decoding stay with Asn1Integer. The static constructor first calls InitializeStatics on the
 * base. It then builds NameSuffix with the same per-index XOR masks as the other types here, and
 * calls setKey.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using Object=java.lang.Object;
using String=java.lang.String;
using StringBuilder=java.lang.StringBuilder;
namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
	[Serializable]
	public class ECPVer : Asn1Integer
	{
		private const long serialVersionUID = 55L;

		static ECPVer()
		{
			// Base statics are initialized before this type's own static state is set.
			Asn1Integer.InitializeStatics();
			char[] chars = "&@\u0010".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 6;
					break;
				case 1:
					mask = 125;
					break;
				case 2:
					mask = 48;
					break;
				case 3:
					mask = 127;
					break;
				default:
					mask = 51;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			NameSuffix = string.Intern(new string(chars));
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(AlgorithmKeys.a);
		}
		
		public ECPVer()
		{
		}
		
		public ECPVer(long value_)
			: base(value_)
		{
		}
		
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Writes the name, the suffix and the value's toString() on a single indented line,
			// with no nested lines or closing brace.
			_out.println(new StringBuilder().append(_varName).append(NameSuffix).append(toString()).toString());
		}

        [HideFromJava]
        protected ECPVer(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        
		/// <summary>
		/// The value 1 can be passed to the ECPVer(long) constructor.
		/// </summary>
		public const int ecpVer1 = 1;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string NameSuffix;
		
		public static void InitializeTypeInfo()
		{
		}
	}
}
