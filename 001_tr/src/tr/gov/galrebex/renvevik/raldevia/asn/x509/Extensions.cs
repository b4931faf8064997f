/*
 * Holds a list of Extension values, converts it to and from BER, and requires at least one element
 * in both directions. encode writes each element with its own tag and can wrap the whole list in
 * an outer tag and length. decode reads elements until the enclosed length is used up and then
 * stores them as an array. equals and hashCode work element by element over that array.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class Extensions : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string ConstraintName;

		public Extension[] elements;

		static Extensions()
		{
			// ConstraintName is built once, at type load, by RevealText. It is read by the
			// element-count checks in encode and decode.
			Extensions.ConstraintName = Extensions.RevealText("0&z*b;>lik0$x3o");
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}

		private static string RevealText(string text)
		{
			string key = "UJ\u001FG\u0007";
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// Each character is XORed with the key character at i % key.Length, so the key
				// cycles. For a 15-character input, positions 5 and 10 reuse key[0].
				chars[i] = (char)(chars[i] ^ key[i % key.Length]);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ResetExtensionsState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Extensions()
		{
			this.elements = null;
		}

		public override int getLength()
		{
			// The array is read without a null check, so elements must be set before calling,
			// either by a constructor or by decode.
			return this.elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Extensions(Extension[] elements_)
		{
			this.elements = elements_;
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(Extensions.ConstraintName, (long)this.elements.Length);
			}
			// Elements are encoded from last to first and their returned sizes are summed. Each
			// one carries its own tag because explicit is passed as true.
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				int num2 = this.elements[i].encode(buffer, true);
				num += num2;
			}
			if (@explicit)
			{
				// The outer tag and length go in after the contents, since the length is the
				// summed total. For example, elements of 10, 12 and 8 give 30, plus the header
				// size that encodeTagAndLength returns.
				num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			java.util.LinkedList linkedList = new java.util.LinkedList();
			// The context marks where content of the given length ends. The element count is not
			// known in advance, so the loop collects elements into a linked list until that end is
			// reached.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			while (!asn1BerDecodeContext.expired())
			{
				Extension extension = new Extension();
				extension.decode(buffer, true, 0);
				linkedList.add(extension);
			}
			this.elements = new Extension[linkedList.size()];
			linkedList.toArray(this.elements);
			// The count is checked only after elements has been replaced. Empty content therefore
			// leaves a zero-length array in place when the exception is thrown.
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(Extensions.ConstraintName, (long)this.elements.Length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					// Each element is printed under an indexed name, such as exts[0] and exts[1],
					// at the same level as the list.
					string elementName = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, elementName, _level);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Extensions(int numRecords)
		{
			// Every slot starts out null and must be filled before encode, which calls each
			// element directly.
			this.elements = new Extension[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!(obj is Extensions))
			{
				return false;
			}
			Extensions extensions = (Extensions)obj;
			Extension[] array = extensions.elements;
			// Null arrays are equal only to each other. After the length check, entries are
			// compared pairwise, and a null entry matches only another null entry.
			if (this.elements == null || array == null)
			{
				return this.elements == null && array == null;
			}
			if (this.elements.Length != array.Length)
			{
				return false;
			}
			for (int i = 0; i < this.elements.Length; i++)
			{
				if (this.elements[i] == null && array[i] == null)
				{
					continue;
				}
				if (this.elements[i] == null || array[i] == null)
				{
					return false;
				}
				if (!this.elements[i].equals(array[i]))
				{
					return false;
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int num = 1;
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					if (this.elements[i] != null)
					{
						// Null entries are skipped, and a null or empty array hashes to 1. For
						// example, hashes 5 and 7 give (1*31+5)*31+7 = 1123.
						num = num * 31 + this.elements[i].hashCode();
					}
				}
			}
			return num;
		}

		[HideFromJava]
		protected Extensions(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
