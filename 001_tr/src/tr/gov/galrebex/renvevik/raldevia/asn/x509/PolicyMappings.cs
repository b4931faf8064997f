/*
 * Holds a SEQUENCE OF policy-mapping entries as an array and converts it to and from BER through
 * the asn1j runtime. Decoding reads entries until the enclosing length is used up and rejects an
 * empty result. Encoding applies the same at-least-one rule before writing the entries and an
 * optional outer tag. Equality and hashing compare entries position by position, treating null
 * arrays and null slots as values. Both size checks report the constraint name, which the static
 * constructor builds once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class PolicyMappings : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public PolicyMappings_element[] elements;

		/// <summary>
		/// Used in the size-violation exceptions from decode and encode, and set only by the static
		/// constructor.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string constraintName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyMappings()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyMappings(int numRecords)
		{
			// Every slot starts null until the caller fills it.
			elements = new PolicyMappings_element[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyMappings(PolicyMappings_element[] elements_)
		{
			elements = elements_;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is PolicyMappings))
			{
				return false;
			}
			PolicyMappings obj2 = (PolicyMappings)obj;
			PolicyMappings_element[] array = obj2.elements;
			// Two null arrays count as equal, but a null array and a non-null array do not.
			if (elements == null && array != null)
			{
				return false;
			}
			if (elements != null && array == null)
			{
				return false;
			}
			if (elements == null && array == null)
			{
				return true;
			}
			if (elements.Length != array.Length)
			{
				return false;
			}
			for (int num2 = 0; num2 < elements.Length; num2++)
			{
				if (elements[num2] == null && array[num2] != null)
				{
					return false;
				}
				if (elements[num2] != null && array[num2] == null)
				{
					return false;
				}
				// Slots that are null on both sides match and are skipped, while non-null pairs
				// are compared by the entries' own equals.
				if (elements[num2] == null && array[num2] == null)
				{
					continue;
				}
				if (!elements[num2].equals(array[num2]))
				{
					return false;
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int num2 = 1;
			if (elements != null)
			{
				for (int num3 = 0; num3 < elements.Length; num3++)
				{
					if (elements[num3] != null)
					{
						// Null slots are skipped, so for entries hashing to 2 and 3 the result is
						// 31*(31*1+2)+3 = 1026. An empty or null array gives 1.
						num2 = 31 * num2 + elements[num3].hashCode();
					}
				}
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer SEQUENCE tag is matched and its length bounds the
			// contents. Otherwise the caller-supplied implicitLength does.
			int length = (@explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength);
			java.util.LinkedList linkedList = new java.util.LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			int lengthLeft = 0;
			while (!asn1BerDecodeContext.expired())
			{
				PolicyMappings_element policyMappings_element = new PolicyMappings_element();
				// Each entry is decoded with explicit set, so it reads its own tag and length, as
				// this class does at the top of decode.
				policyMappings_element.decode(buffer, @explicit: true, lengthLeft);
				linkedList.add(policyMappings_element);
			}
			// The array is replaced before the size check runs, so a decode that throws here still
			// leaves an empty array assigned.
			elements = new PolicyMappings_element[linkedList.size()];
			linkedList.toArray(elements);
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(constraintName, elements.Length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num3 = 0;
			// At least one entry is required, the same rule decode enforces.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(constraintName, elements.Length);
			}
			for (int num4 = elements.Length - 1; num4 >= 0; num4--)
			{
				int count = elements[num4].encode(buffer, @explicit: true);
				num3 += count;
			}
			// The outer tag and length come after the contents because they need the total content
			// size num3. The returned count then includes them.
			if (@explicit)
			{
				num3 += buffer.encodeTagAndLength(Asn1Tag.azl, num3);
			}
			return num3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			if (elements != null)
			{
				for (int num2 = 0; num2 < elements.Length; num2++)
				{
					// Each entry is named by its index, so "maps" becomes "maps[0]", and it is
					// printed at the same indent level.
					string _varName2 = new java.lang.StringBuilder().append(_varName).append("[").append(num2).append("]").toString();
					elements[num2].print(_out, _varName2, _level);
				}
			}
		}

		/// <summary>
		/// Serialization constructor in which all state comes from the base type.
		/// </summary>
		[HideFromJava]
		protected PolicyMappings(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		static PolicyMappings()
		{
			// Each character is XORed with one of five masks, picked by its position mod 5, to
			// form constraintName.
			char[] array = "QC\u0003.~Z[\u0015mwQA\u00017s".ToCharArray();
			for (int i = 0; i < array.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 52;
					break;
				case 1:
					mask = 47;
					break;
				case 2:
					mask = 102;
					break;
				case 3:
					mask = 67;
					break;
				default:
					mask = 27;
					break;
				}
				array[i] = (char)(array[i] ^ mask);
			}
			constraintName = string.Intern(new string(array));
			// Runs once, when the type is first initialized.
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}
	}
}
