/*
 * Holds a SEQUENCE OF element values as an array and converts it to and from BER. decode reads
 * elements one after another until the context's length is used up, collects them in a linked
 * list, and then copies them into a new array. encode walks the array from the last index to the
 * first and adds up the element lengths before it writes the optional SEQUENCE header. print gives
 * each element a name built from the variable name and its index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;


namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class SelectedCommitmentTypes : Asn1Type
	{
		
		private const long serialVersionUID = 55L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PreloadElementTypes()
        {
        }

        public SelectedCommitmentTypes_element[] elements;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SelectedCommitmentTypes()
		{
			elements=null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the SEQUENCE tag is consumed here; otherwise the caller supplies the
			// content length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			LinkedList linkedlist = new LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			// Stays 0 because each element is decoded with explicit set, so the element reads its
			// own tag and length.
			int elemLength = 0;
			// Empty content yields a zero-length array, not null.
			while(!context.expired())
			{
				SelectedCommitmentTypes_element selectedcommitmenttypes_element = new SelectedCommitmentTypes_element();
				selectedcommitmenttypes_element.decode(buffer, true, elemLength);
				linkedlist.add((object) selectedcommitmenttypes_element);
			}
			elements=new SelectedCommitmentTypes_element[linkedlist.size()];
			linkedlist.toArray((object[]) elements);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute( new string[]{"com.garlabex.asn1j.runtime.Asn1Exception"} )]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			for(int index = elements.Length-1; index>=0; index--)
			{
				int elemLength = elements[index].encode(buffer, true);
				length += elemLength;
			}
			if(@explicit)
			{
				int tagLength = buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
				length+=tagLength;
			}
			return length;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
		{
			if(elements!=null)
			{
				for(int i = 0; i<elements.Length; i++)
				{
					// For varName "x", the third element prints as "x[2]" at the same indent level
					// as the list.
					string elementName = new StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					elements[i].print(_out, elementName, _level);
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SelectedCommitmentTypes(int numRecords)
		{
			// Slots start as null, and encode calls encode on every slot, so each one must be
			// filled first.
			elements=new SelectedCommitmentTypes_element[numRecords];
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        public SelectedCommitmentTypes(SelectedCommitmentTypes_element[] elements_)
		{
			elements=elements_;
		}
		
		/// <summary>
		/// Counts array slots, including any that are still null.
		/// </summary>
		public override int getLength()
		{
			return elements.Length;
		}
		
		static SelectedCommitmentTypes()
		{
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}
		
		[HideFromJava]
		protected SelectedCommitmentTypes(SerializationInfo d, StreamingContext e) : base(d, e)
		{
		}
	}
}
