/*
 * Holds a sequence of GeneralName values and converts it to and from BER through the runtime's
 * Asn1Type hooks. decode reads elements until its length context runs out, and encode writes them
 * in reverse order. Both reject a sequence with no elements, using the message string A that the
 * static constructor builds. print, hashCode and equals walk the public elements array and accept
 * a null array and null entries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class GeneralNames : Asn1Type
	{
		public static void DoNothing()
		{
		}

		static GeneralNames()
		{
			// A is built here, before any decode or encode can throw with it.
			A = Deobfuscate("$\u001B3)T/\u0003%j]$\u001910Y");
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		/// <summary>
		/// Each character is XORed with a mask that cycles with period five; index 7 takes the 7 %
		/// 5 = 2 case, mask 86. The result is interned, so equal results share one instance.
		/// </summary>
		private static string Deobfuscate(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 65;
						break;
					case 1:
						mask = 119;
						break;
					case 2:
						mask = 86;
						break;
					case 3:
						mask = 68;
						break;
					default:
						mask = 49;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneralNames(GeneralName[] elements_)
		{
			this.elements = elements_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneralNames()
		{
			this.elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging this type's own tag is matched and its length read; otherwise
			// the caller supplies the content length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			// Each element is decoded with its own tag (explicit true), and the loop stops once
			// the bytes covered by length are consumed.
			while (!asn1BerDecodeContext.expired())
			{
				GeneralName generalName = new GeneralName();
				generalName.decode(buffer, true, 0);
				linkedList.add(generalName);
			}
			this.elements = new GeneralName[linkedList.size()];
			linkedList.toArray(this.elements);
			// At least one element is required; when this throws, elements is already an empty
			// array.
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(GeneralNames.A, (long)this.elements.Length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(GeneralNames.A, (long)this.elements.Length);
			}
			// Elements are written last to first and the tag after the content, which fits a
			// buffer filled back to front, so the output reads in order. The returned total
			// includes the tag bytes.
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				length += this.elements[i].encode(buffer, true);
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		private static readonly string A;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					string varName = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, varName, _level);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int result = 1;
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					if (this.elements[i] != null)
					{
						// Null entries are skipped. Hashes 5 and 7 give 31*1+5=36, then
						// 31*36+7=1123. A null or empty array gives 1.
						result = 31 * result + this.elements[i].hashCode();
					}
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneralNames(int numRecords)
		{
			// Entries start null and must be filled before encode.
			this.elements = new GeneralName[numRecords];
		}

		/// <summary>
		/// Counts elements, not encoded bytes.
		/// </summary>
		public override int getLength()
		{
			return this.elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is GeneralNames))
			{
				return false;
			}
			GeneralNames generalNames = (GeneralNames)obj;
			GeneralName[] array = generalNames.elements;
			if (this.elements == null)
			{
				return array == null;
			}
			if (array == null)
			{
				return false;
			}
			if (this.elements.Length != array.Length)
			{
				return false;
			}
			// Entries are compared pairwise, and two nulls at one index match.
			for (int i = 0; i < this.elements.Length; i++)
			{
				if (this.elements[i] == null)
				{
					if (array[i] != null)
					{
						return false;
					}
				}
				else if (array[i] == null)
				{
					return false;
				}
				else if (!this.elements[i].equals(array[i]))
				{
					return false;
				}
			}
			return true;
		}

		protected GeneralNames(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		private const long serialVersionUID = 55L;

		public GeneralName[] elements;
	}
}
