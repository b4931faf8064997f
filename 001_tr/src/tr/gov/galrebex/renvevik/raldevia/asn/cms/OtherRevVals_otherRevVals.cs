/*
 * Holds a list of open-type values as a sequence and converts it to and from BER. decode gathers
 * elements until the length-bounded context is used up. encode writes them last to first into a
 * buffer filled from its end and adds the outer header when explicit is set. print emits each
 * element under an indexed name. OtherRevVals holds one of these as its second field.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class OtherRevVals_otherRevVals : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// After a successful decode this is never null, though it may be empty; elements of any
		/// type are kept undecoded as open types.
		/// </summary>
		public com.garlabex.asn1j.runtime.Asn1OpenType[] elements;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitMarker()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OtherRevVals_otherRevVals()
		{
			this.elements = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception", 
			"java.io.IOException"
		})]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int expLen = @explicit
				? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl)
				: implicitLength;
			// A linked list collects the elements because their count is known only once the
			// context expires. They are then copied into an exactly sized array, so empty contents
			// give a zero-length array and not null.
			java.util.LinkedList linkedList = new java.util.LinkedList();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, expLen);
			int elementLength = 0;
			while (!asn1BerDecodeContext.expired())
			{
				com.garlabex.asn1j.runtime.Asn1OpenType asn1OpenType = new com.garlabex.asn1j.runtime.Asn1OpenType();
				// elementLength is never changed from 0; with explicit set, each element is read
				// with its own tag and length.
				asn1OpenType.decode(buffer, true, elementLength);
				linkedList.@add(asn1OpenType);
				if (validationFlag != 0)
				{
					break;
				}
			}
			this.elements = new com.garlabex.asn1j.runtime.Asn1OpenType[linkedList.size()];
			linkedList.toArray(this.elements);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int num = 0;
			// Runs from last to first because the buffer fills from its end, so elements come out
			// in array order. Three elements of 4, 6 and 3 bytes give num 13 before the header. A
			// null array or a null entry throws.
			int i = this.elements.Length - 1;
			while (i >= 0)
			{
				int num2 = this.elements[i].encode(buffer, true);
				num += num2;
				i += -1;
				if (validationFlag != 0)
				{
					break;
				}
			}
			if (@explicit)
			{
				num += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, num);
			}
			return num;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			if (this.elements != null)
			{
				int i = 0;
				while (i < this.elements.Length)
				{
					// Names take the form of the given name plus the index, so "revs" gives
					// "revs[0]", "revs[1]" and so on. Elements print at the same level, and
					// nothing is printed when elements is null.
					string varName = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, varName, _level);
					i++;
					if (validationFlag != 0)
					{
						break;
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OtherRevVals_otherRevVals(int numRecords)
		{
			// All slots start null and each must be filled before encode, which calls encode on
			// every entry.
			this.elements = new com.garlabex.asn1j.runtime.Asn1OpenType[numRecords];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OtherRevVals_otherRevVals(com.garlabex.asn1j.runtime.Asn1OpenType[] elements_)
		{
			// Stores the caller's array reference, so later changes to that array show up here.
			this.elements = elements_;
		}

		/// <summary>
		/// Returns the number of elements, not an encoded byte length, and throws when elements is
		/// null.
		/// </summary>
		public override int getLength()
		{
			return this.elements.Length;
		}

		[IKVM.Attributes.HideFromJava]
		protected OtherRevVals_otherRevVals(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Passes SecondaryBlob.Data to Asn1Type.setKey once, before the type is first used, as
		/// OtherRevVals does.
		/// </summary>
		static OtherRevVals_otherRevVals()
		{
			com.garlabex.asn1j.runtime.Asn1Type.setKey(SecondaryBlob.Data);
		}
	}
}
