/*
 * Holds an ASN.1 relative distinguished name as an array of AttributeTypeAndValue values and
 * converts it to and from BER/DER. decode reads elements until the length-limited context runs out
 * and stores them in elements. encode encodes each element into a scratch DER buffer, sorts the
 * resulting byte strings, then writes them into the caller's buffer. Both directions reject an
 * empty set with Asn1ConsVioException carrying the message held in A. equals, hashCode and print
 * walk the same elements array slot by slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using java.lang;
using java.util;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class RelativeDistinguishedName : Asn1Type
	{
		private const long serialVersionUID = 55;

		/// <summary>
		/// Runs once before first use, and A must be set here because decode and encode pass it as
		/// the exception message.
		/// </summary>
		static RelativeDistinguishedName()
		{
			A = Unscramble("");
			Asn1Type.setKey(EncodingKeys.meq);
		}

		/// <summary>
		/// encode reads Length without a null check, so this must be non-null before encoding.
		/// </summary>
		public AttributeTypeAndValue[] elements;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string A;

		/// <summary>
		/// XORs each character with a key chosen by its position modulo 5, so index 7 uses the key
		/// for 7 % 5 = 2, then returns the interned result.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 119;
						break;
					case 1:
						key = 63;
						break;
					case 2:
						key = 76;
						break;
					case 3:
						key = 12;
						break;
					default:
						key = 26;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PrepareStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelativeDistinguishedName(AttributeTypeAndValue[] elements_)
		{
			this.elements = elements_;
		}

		[HideFromJava]
		protected RelativeDistinguishedName(SerializationInfo A_1, StreamingContext A_2)
            : base(A_1, A_2) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelativeDistinguishedName()
		{
			this.elements = (AttributeTypeAndValue[])null;
		}

		[Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			int length;
			if (explicitTagging)
			{
				// matchTag checks the expected tag and yields the content length; with implicit
				// tagging the caller supplies that length instead.
				length = matchTag(buffer, Asn1Tag.azm);
			}
			else
			{
				length = implicitLength;
			}

			LinkedList linkedList = new LinkedList();
			// The context ends the loop once length bytes of content have been consumed.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			while (!asn1BerDecodeContext.expired())
			{
				AttributeTypeAndValue attributeTypeAndValue = new AttributeTypeAndValue();
				// Each element carries its own tag, hence explicit tagging with no implicit
				// length.
				attributeTypeAndValue.decode(buffer, true, 0);
				linkedList.add((object)attributeTypeAndValue);
			}

			this.elements = new AttributeTypeAndValue[linkedList.size()];
			linkedList.toArray((object[])this.elements);
			// At least one element is required; empty content yields a zero-length array and this
			// throw.
			if (this.elements.Length < 1)
			{
				string s = RelativeDistinguishedName.A;
				long lo = (long)this.elements.Length;
				throw new Asn1ConsVioException(s, lo);
			}
		}

		[Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int length = 0;
			if (this.elements.Length < 1)
			{
				string s = RelativeDistinguishedName.A;
				long lo = (long)this.elements.Length;
				throw new Asn1ConsVioException(s, lo);
			}

			// Each element is encoded alone into this scratch buffer so its complete bytes can be
			// captured and compared.
			Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
			Asn1OctetString[] array = new Asn1OctetString[this.elements.Length];
			for (int index = this.elements.Length - 1; index >= 0; index--)
			{
				// These sizes sum to the content length later passed to encodeTagAndLength.
				length += this.elements[index].encode((Asn1BerEncodeBuffer)asn1DerEncodeBuffer, true);
				Asn1OctetString.Placeholder();
				// getMsgCopy snapshots the bytes before reset clears the scratch buffer for the
				// next element.
				array[index] = new Asn1OctetString(((Asn1BerEncodeBuffer)asn1DerEncodeBuffer).getMsgCopy());
				((Asn1BerEncodeBuffer)asn1DerEncodeBuffer).reset();
			}
			// Sorting the captured encodings fixes their output order regardless of the order in
			// elements.
			java.util.Arrays.sort((object[])array);
			// The tag and length are written after the contents, so the buffer fills from its end;
			// writing from the last index down leaves the sorted encodings in ascending order.
			for (int index = this.elements.Length - 1; index >= 0; index--)
			{
				array[index].encode(buffer, false);
			}

			if (explicitTagging)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azm, length);
			}

			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Starts at 1 and folds with 31, so one element hashing to 5 gives 31*1+5 = 36; null
			// slots are skipped.
			int num2 = 1;
			if (this.elements != null)
			{
				for (int num3 = 0; num3 < this.elements.Length; num3++)
				{
					if (this.elements[num3] != null)
					{
						num2 = 31 * num2 + this.elements[num3].hashCode();
					}
				}
			}

			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int num2 = 0; num2 < this.elements.Length; num2++)
				{
					// Labels each element as the variable name with its index, such as rdn[0].
					string varName = new StringBuilder().append(_varName).append("[").append(num2).append("]")
						.toString();
					this.elements[num2].print(_out, varName, _level);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelativeDistinguishedName(int numRecords)
		{
			// Leaves numRecords null slots that must be filled before encode, which calls encode
			// on each one.
			this.elements = new AttributeTypeAndValue[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}

			if (!(obj is RelativeDistinguishedName))
			{
				return false;
			}

			RelativeDistinguishedName relativeDistinguishedName = (RelativeDistinguishedName)obj;
			AttributeTypeAndValue[] array = relativeDistinguishedName.elements;
			// Two null arrays count as equal, and a null array never equals a non-null one.
			if (this.elements == null && array != null)
			{
				return false;
			}

			if (this.elements != null && array == null)
			{
				return false;
			}

			if (this.elements == null && array == null)
			{
				return true;
			}

			if (this.elements.Length != array.Length)
			{
				return false;
			}

			for (int num3 = 0; num3 < this.elements.Length; num3++)
			{
				if (this.elements[num3] == null && array[num3] != null)
				{
					return false;
				}

				if (array[num3] == null && this.elements[num3] != null)
				{
					return false;
				}

				// Matching null slots count as equal; otherwise each pair is compared in order, so
				// the same elements in another order compare unequal.
				if (array[num3] == null && this.elements[num3] == null)
				{
					continue;
				}

				if (!this.elements[num3].equals(array[num3]))
				{
					return false;
				}
			}

			return true;
		}
	}
}
