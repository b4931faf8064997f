using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using j = java;
namespace com.garlabex.asn1j.runtime
{
	public class Asn1JsonOutputStream : Asn1CharOutputStream
	{
		/// <summary>
		/// Shared by every instance and assigned in the static constructor from
		/// Asn1Utility.GetInstance(); encodeString calls lcheck(0) on it just after writing the
		/// opening quote.
		/// </summary>
		private static Asn1Utility utility;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureLoaded()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "java.io.IOException" })]
		[LineNumberTableAttribute(new byte[]
		{ 
			159, 141, 134, 8, 107, 231, 76, 233, 70, 232,
			50, 159, 43, 241, 74, 241, 57, 241, 57, 241,
			77, 49, 238, 46, 238, 85, 229, 52, 243, 56,
			235, 77, 15, 231, 69, 234, 54, 234, 72
		})]
		public virtual void encodeString(string str)
		{
			write(34);
			utility.lcheck(0);
			int length = java.lang.String.instancehelper_length(str);
			for (int index = 0; index < length; index++)
			{
				int ch = java.lang.String.instancehelper_charAt(str, index);
				switch (ch)
				{
					case 8:
						write("\\b");
						break;
					case 9:
						write("\\t");
						break;
					case 10:
						write("\\n");
						break;
					case 12:
						write("\\f");
						break;
					case 13:
						write("\\r");
						break;
					case 34:
						write("\\\"");
						break;
					case 92:
						write("\\\\");
						break;
					default:
						if (ch < 32)
						{
							if (ch < 16)
							{
								write("\\u000");
							}
							else
							{
								write("\\u00");
							}
							write(j.lang.Integer.toHexString(ch));
						}
						else
						{
							write(ch);
						}
						break;
				}
			}
			write(34);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 145, 233, 85 })]
		public Asn1JsonOutputStream(Writer w) : 
			base(w)
		{
		}

		[LineNumberTableAttribute(12)]
		static Asn1JsonOutputStream()
		{
			Asn1CharOutputStream.DoNothing();
			utility = Asn1Utility.GetInstance();
		}
	}
}
