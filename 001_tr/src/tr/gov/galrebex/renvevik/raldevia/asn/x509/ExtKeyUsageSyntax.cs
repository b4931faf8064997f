/*
 * Holds a non-empty sequence of ASN.1 object identifiers and converts it to and from BER. decode
 * reads tagged identifiers until the content length is used up and then builds the elements array
 * from them. encode writes the elements from last to first and then optionally adds the outer tag,
 * which shows that the buffer is filled from its end. Both methods reject a sequence with no
 * elements. The static constructor builds the constraint name used in those errors and passes a
 * key holder to Asn1Type when the type is first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class ExtKeyUsageSyntax : Asn1Type
	{
		private const long serialVersionUID = 55L;

		private static string constraintName;

		public Asn1ObjectIdentifier[] elements;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExtKeyUsageSyntax(Asn1ObjectIdentifier[] elements_)
		{
			this.elements = elements_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExtKeyUsageSyntax()
		{
			this.elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExtKeyUsageSyntax(int numRecords)
		{
			// Every slot starts null, and encode and print call methods on each element, so the
			// caller must fill all slots first.
			this.elements = new Asn1ObjectIdentifier[numRecords];
		}

		public override int getLength()
		{
			return this.elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == (object)obj)
			{
				return true;
			}
			if (!(obj is ExtKeyUsageSyntax))
			{
				return false;
			}
			ExtKeyUsageSyntax extKeyUsageSyntax = (ExtKeyUsageSyntax)obj;
			Asn1ObjectIdentifier[] objectIdentifierArray = extKeyUsageSyntax.elements;
			// When both arrays are null the objects count as equal, but when only one is null they
			// do not.
			if (this.elements == null && objectIdentifierArray != null)
			{
				return false;
			}
			if (this.elements != null && objectIdentifierArray == null)
			{
				return false;
			}
			if (this.elements == null && objectIdentifierArray == null)
			{
				return true;
			}
			if (this.elements.Length != objectIdentifierArray.Length)
			{
				return false;
			}
			for (int i = 0; i < this.elements.Length; i++)
			{
				// Two null slots at the same index match; otherwise the element's own equals
				// decides.
				if ((object)this.elements[i] == null && (object)objectIdentifierArray[i] != null)
				{
					return false;
				}
				if ((object)objectIdentifierArray[i] == null && (object)this.elements[i] != null)
				{
					return false;
				}
				if ((object)this.elements[i] != null && !this.elements[i].equals(objectIdentifierArray[i]))
				{
					return false;
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Null slots are skipped. For element hashes 5 and 7 the result is 31*(31*1+5)+7 =
			// 1123.
			int num = 1;
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					if ((object)this.elements[i] != null)
					{
						num = 31 * num + this.elements[i].hashCode();
					}
				}
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected ExtKeyUsageSyntax(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// In explicit mode matchTag consumes the outer tag and returns its content length;
			// otherwise the caller supplies that length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			// The context tracks how many of length bytes have been read, so the loop ends at the
			// sequence boundary.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			int elementLength = 0;
			while (!asn1BerDecodeContext.expired())
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
				// Each identifier carries its own tag, so it decodes explicitly and the zero
				// length is not used.
				asn1ObjectIdentifier.decode(buffer, true, elementLength);
				linkedList.add(asn1ObjectIdentifier);
			}
			this.elements = new Asn1ObjectIdentifier[linkedList.size()];
			linkedList.toArray(this.elements);
			// An empty sequence is caught only after the array is built, and the error reports the
			// count 0.
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(ExtKeyUsageSyntax.constraintName, (long)this.elements.Length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(ExtKeyUsageSyntax.constraintName, (long)this.elements.Length);
			}
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				num = num + this.elements[i].encode(buffer, true);
			}
			if (@explicit)
			{
				// Here num holds only the content size, so the header encodes that size and the
				// return value includes the header.
				num = num + buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					// Each element is printed under an indexed name, such as name[0] and then
					// name[1].
					string str = (new java.lang.StringBuilder()).append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, str, _level);
				}
			}
		}

		/// <summary>
		/// Each char is XORed with a mask chosen by index mod 5 (84, 19, 36, 16, 108, then 84 again
		/// at index 5). Applying the method twice restores the input, and the result is interned.
		/// </summary>
		private static string Unscramble(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 84;
						break;
					case 1:
						mask = 19;
						break;
					case 2:
						mask = 36;
						break;
					case 3:
						mask = 16;
						break;
					default:
						mask = 108;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static ExtKeyUsageSyntax()
		{
			ExtKeyUsageSyntax.constraintName = ExtKeyUsageSyntax.Unscramble("1\u007FA}\t:gW>\01}Cd\u0004");
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}
	}
}
