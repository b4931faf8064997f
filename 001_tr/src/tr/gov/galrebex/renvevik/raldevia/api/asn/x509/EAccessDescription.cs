/*
 * Wraps an AccessDescription so callers get its access method as an object identifier and its
 * access location as an EGeneralName wrapper, and can render both as text. The static constructor
 * fills Labels once, passing four of its six entries through DecodeLabel. toString picks Labels
 * entries by fixed index, so the array order must stay as built.
 */
using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
	[Implements(new string[]
	{
		"java.io.Serializable"
	})]
	[Serializable]
	public class EAccessDescription : BaseASNWrapper
	{
		// toString reads these by position: 4 and 3 open the text, 1 comes before the location, 0
		// closes it, and 5 or 2 name a recognized access method.
		private static readonly string[] Labels;

		// The body is empty, but calling it still runs the static constructor first, so Labels is
		// built when it returns.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void PreloadStatics()
		{
		}

		[LineNumberTable(new byte[]
		{
			28,
			59,
			109,
			122
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Asn1ObjectIdentifier getAccessMethod()
		{
			return ((AccessDescription)this.mObject).accessMethod;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			28,
			71,
			109
		})]
		public virtual EGeneralName getAccessLocation()
		{
			EGeneralName.ASN1WrapperClass();
			// Each call builds a new EGeneralName around the stored access location.
			return new EGeneralName(((AccessDescription)this.mObject).accessLocation);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			28,
			75
		})]
		public EAccessDescription(AccessDescription aObject) : base(aObject)
		{
		}

		[LineNumberTable(new byte[]
		{
			70,
			225,
			67,
			241,
			163,
			219,
			65,
			106,
			116,
			100,
			102,
			147,
			112,
			116,
			98,
			104,
			120
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			Asn1ObjectIdentifier accessMethod = this.getAccessMethod();
			string methodName = "";
			// methodName stays empty unless the identifier equals one of these two constants; the
			// raw identifier is appended after it either way.
			if (((Asn1Type)Constants.ID_AD_CAISSUERS).equals(accessMethod))
			{
				methodName = Labels[5];
			}
			else if (((Asn1Type)Constants.ID_AD_CAREPOSITORY).equals(accessMethod))
			{
				methodName = Labels[2];
			}
			stringBuilder.append(Labels[4]).append(Labels[3]).append(methodName).append((object)accessMethod).append("\n").append(Labels[1]).append((object)this.getAccessLocation()).append("\n").append(Labels[0]);
			return stringBuilder.toString();
		}

		static EAccessDescription()
		{
			Labels = new string[]
			{
				DecodeLabel("zz"),
				"cl+)|O> )",
				DecodeLabel("H3\u001B?x"),
				"]g~*z\\1?+\u007fW\u001f+?p-8VT",
				DecodeLabel("F\u0013+\n+tP\u000C\n+d\u0002!\u001F,n\u001F&O#\r"),
				DecodeLabel("D1h&+t\u0005-\u001Dx")
			};
		}

		// Each character is XORed with a mask chosen by its index modulo 5, cycling 7, 112, 72,
		// 111, 88; index 6 gives 6 % 5 = 1, so mask 112.
		private static string DecodeLabel(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 7;
					break;
				case 1:
					mask = 112;
					break;
				case 2:
					mask = 72;
					break;
				case 3:
					mask = 111;
					break;
				default:
					mask = 88;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	}
}
