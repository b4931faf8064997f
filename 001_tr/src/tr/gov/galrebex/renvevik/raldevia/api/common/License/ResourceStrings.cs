/*
 * Holds two strings that the static constructor builds once by XOR-decoding stored literals, and
 * returns them through two instance getters. The language runs the static constructor before the
 * first member access, so the getters always see a filled array, and the empty Initialize and
 * constructor add nothing to that.
 */
#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.common.License
{
	using System.Runtime.CompilerServices;
	using global::System.Collections.Generic;
	using global::java.util;

	public class ResourceStrings : global::java.lang.Object
	{
		private static string[] values;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceStrings()
		{
		}

		public virtual string GetFirstValue()
		{
			return values[0];
		}

		public virtual string GetSecondValue()
		{
			return values[1];
		}

		static ResourceStrings()
		{
			var array = new string[2];
			array[0] = Decode("}M\u001Fn|}M\u001Av}}L\u001C");
			array[1] = Decode("}S\u001Fu~");
			values = array;
		}

		private static string Decode(string text)
		{
			var chars = text.ToCharArray();
			for (var index = 0; index < chars.Length; index++)
			{
				int key;
				// The key repeats every five characters, so index 7 gives 7 % 5 = 2 and that
				// character is XOR-ed with 46.
				switch (index % 5)
				{
				case 0:
					key = 79;
					break;
				case 1:
					key = 125;
					break;
				case 2:
					key = 46;
					break;
				case 3:
					key = 91;
					break;
				default:
					key = 76;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			// Interning makes equal results share one pooled string instance.
			return string.Intern(new string(chars));
		}
	}
}
