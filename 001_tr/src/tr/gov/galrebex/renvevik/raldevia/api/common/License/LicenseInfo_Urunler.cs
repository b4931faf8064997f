/*
 * Defines the product constants of the licence enum. The static constructor first decodes a table
 * of name strings, then builds 21 constants that each take a name from that table, and finally
 * lists them in Products. DecodeString reverses a per-character XOR using a five-value cycle of
 * masks.
 */
using System;
using ikvm.@internal;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.License
{
	public partial class LicenseInfo
	{
		public sealed partial class Urunler : global::java.lang.Enum
		{
			static Urunler()
			{
				// The table must be decoded before any constant is built, because each constructor
				// call below reads a name from it by index.
				LookupStrings = new string[]
				{
					DecodeString("\u000B9zG\u001C\u000B3zVON%|Q\u001B\u000B4{\u0002:Y({N\nY}PL\u001AF"),
					DecodeString("~/`LO"),
					DecodeString("j\u0016\\n#b\u0016Tp;"),
					DecodeString("h\u0010Fk\"q\u001CRg#b\u000EXk<"),
					DecodeString("d\u001EFr"),
					DecodeString("s\u0010Yk\"q\u001C"),
					DecodeString(""),
					DecodeString("\u007F\u0018Fv"),
					DecodeString("d\u000FAc$"),
					DecodeString("q\u001CXc!t\u0019To(j\u000E\\"),
					DecodeString("`\u0018Go*e"),
					DecodeString(""),
					DecodeString("j1aq\""),
					DecodeString("x\u0018Gv&m\u0014^c0f\u001C^c\"b"),
					DecodeString("j\u0013Qp b\u0019\\o5j"),
					DecodeString("f\u0012Wk#b\u0010Oc"),
					DecodeString("s\u0010Yk\"q\u001CRg#b\u000EXk<"),
					DecodeString("n\u000ELc0x\u0008[w,~"),
					DecodeString("h\u0010Fk\"q\u001C"),
					DecodeString("`\u0018Go*e\u0002Yk(c\t"),
					DecodeString("h\u0010Fx.y\u001B"),
					DecodeString("x\u0018Gv&m\u0014^c+d\u001AGw#j\u0010T"),
					DecodeString("")
				};
				// Names are picked from the table out of order. The second argument counts from 0
				// to 20 and matches each constant's index in Products. The third values are all
				// distinct and not sorted.
				Product00 = new Urunler(LookupStrings[13], 0, 10);
				Product01 = new Urunler(LookupStrings[11], 1, 11);
				Product02 = new Urunler(LookupStrings[12], 2, 12);
				Product03 = new Urunler(LookupStrings[4], 3, 38);
				Product04 = new Urunler(LookupStrings[9], 4, 39);
				Product05 = new Urunler(LookupStrings[22], 5, 13);
				Product06 = new Urunler(LookupStrings[6], 6, 60);
				Product07 = new Urunler(LookupStrings[10], 7, 50);
				Product08 = new Urunler(LookupStrings[19], 8, 51);
				Product09 = new Urunler(LookupStrings[7], 9, 90);
				Product10 = new Urunler(LookupStrings[17], 10, 80);
				Product11 = new Urunler(LookupStrings[8], 11, 40);
				Product12 = new Urunler(LookupStrings[2], 12, 41);
				Product13 = new Urunler(LookupStrings[21], 13, 42);
				Product14 = new Urunler(LookupStrings[18], 14, 43);
				Product15 = new Urunler(LookupStrings[3], 15, 44);
				Product16 = new Urunler(LookupStrings[5], 16, 45);
				Product17 = new Urunler(LookupStrings[16], 17, 46);
				Product18 = new Urunler(LookupStrings[20], 18, 47);
				Product19 = new Urunler(LookupStrings[15], 19, 48);
				Product20 = new Urunler(LookupStrings[14], 20, 49);
				// The order of this array follows the second constructor argument, so Products[n]
				// is the constant built with n.
				Products = new Urunler[]
				{
					Product00, Product01, Product02, Product03, Product04, Product05, Product06,
					Product07, Product08, Product09, Product10, Product11, Product12, Product13,
					Product14, Product15, Product16, Product17, Product18, Product19, Product20
				};
			}

			private static string DecodeString(string encoded)
			{
				char[] chars = encoded.ToCharArray();
				for (int i = 0; i < chars.Length; i++)
				{
					int mask;
					// The mask depends only on the position modulo 5. For example, index 7 gives 7
					// % 5 = 2, so mask 21, and index 6 gives mask 93.
					switch (i % 5)
					{
						case 0:
							mask = 43;
							break;
						case 1:
							mask = 93;
							break;
						case 2:
							mask = 21;
							break;
						case 3:
							mask = 34;
							break;
						default:
							mask = 111;
							break;
					}
					// XOR with the same mask is its own inverse, so encoding and decoding use this
					// same step.
					chars[i] = (char)(chars[i] ^ mask);
				}
				// Interning makes equal decoded names share one string instance.
				return string.Intern(new string(chars));
			}
		}
	}
}
