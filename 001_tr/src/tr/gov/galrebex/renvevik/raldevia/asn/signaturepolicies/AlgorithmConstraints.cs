/*
 * Holds a list of AlgAndLength items and converts it to and from BER bytes through the asn1j
 * runtime. decode reads an optional outer tag and then decodes items one after another while
 * content remains, collecting them in a linked list before copying them into elements. encode
 * walks the array backward and adds the outer tag last. print writes each item under an indexed
 * name. elements must be set by a constructor or by decode before encode or getLength is called.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[global::System.Serializable]
	public class AlgorithmConstraints : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Items in encoded order; null after the default constructor until decode or a caller
		/// fills it.
		/// </summary>
		public AlgAndLength[] elements;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void LoadTypeKey()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AlgorithmConstraints()
		{
			this.elements = null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit true, the outer tag Asn1Tag.azl is matched and its length is read from
			// the buffer; otherwise the caller has already consumed the tag and passes the length
			// in implicitLength.
			int num = @explicit ? 1 : 0;
			int num2 = global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtensions.LoopGuard;
			int length;
			if (num != 0)
			{
				length = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
			}
			else
			{
				length = implicitLength;
			}
			int length2 = length;
			java.util.LinkedList linkedList = new java.util.LinkedList();
			// The context tracks how many of the length2 content bytes remain, so expired() turns
			// true once the items have consumed all of them.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length2);
			int num4 = 0;
			do
			{
				if (context.expired())
				{
					break;
				}
				AlgAndLength algAndLength = new AlgAndLength();
				// Each item is decoded with explicit true, so it reads its own tag and length from
				// the buffer.
				algAndLength.decode(buffer, true, num4);
				linkedList.add(algAndLength);
			}
			while (num2 == 0);
			// The array gets one slot per decoded item; empty content gives a zero-length array,
			// not null.
			this.elements = new AlgAndLength[linkedList.size()];
			linkedList.toArray(this.elements);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = @explicit ? 1 : 0;
			int num2 = global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtensions.LoopGuard;
			int num3 = 0;
			// Content is written before its tag and length, so each write lands in front of
			// earlier output; walking from the last element to the first leaves elements A, B
			// stored as A then B.
			int num4 = this.elements.Length - 1;
			do
			{
				if (num4 < 0)
				{
					break;
				}
				int num5 = this.elements[num4].encode(buffer, true);
				num3 += num5;
				num4--;
			}
			while (num2 == 0);
			if (num != 0)
			{
				// The outer tag wraps the summed item lengths, and its own bytes are added so the
				// return value is the full encoded size.
				num3 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num3);
			}
			return num3;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			int num = global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtensions.LoopGuard;
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					// For _varName "items", the first element prints as "items[0]" at the same
					// level; a nonzero LoopGuard stops the loop after that first element.
					string text = new java.lang.StringBuilder().append(_varName).append("[")
						.append(i)
						.append("]")
						.toString();
					this.elements[i].print(_out, text, _level);
					if (num != 0)
					{
						break;
					}
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AlgorithmConstraints(int numRecords)
		{
			// Creates numRecords null slots; every slot must be filled before encode, which calls
			// encode on each entry.
			this.elements = new AlgAndLength[numRecords];
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AlgorithmConstraints(AlgAndLength[] elements_)
		{
			// Keeps the caller's array itself, so later changes to it show up in this object.
			this.elements = elements_;
		}
		
		public override int getLength()
		{
			// Returns the item count, not a byte length, and throws if elements is null.
			return this.elements.Length;
		}
		
		static AlgorithmConstraints()
		{
			// Runs once before the type is first used and passes
			// SignaturePolicyConstants.EncodedData to Asn1Type.setKey.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignaturePolicyConstants.EncodedData);
		}

		/// <summary>
		/// Used by .NET serialization to rebuild the object; all state handling is left to the base
		/// constructor.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected AlgorithmConstraints(global::System.Runtime.Serialization.SerializationInfo A_1, global::System.Runtime.Serialization.StreamingContext A_2) : base(A_1, A_2)
		{
		}
	}
}
