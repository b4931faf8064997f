/*
 * Holds a sequence of object identifiers of any count, and converts it to and from BER as a
 * SEQUENCE. Decoding reads identifiers until the enclosing length is used up, collects them in a
 * list, then copies them into the array. Encoding walks the array backwards, so the first element
 * is written last and ends up first in the output.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	using System;
	using System.Runtime.Serialization;
	using Asn1BerDecodeBuffer = com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer;
	using Asn1BerEncodeBuffer = com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer;
	using Asn1BerDecodeContext = com.garlabex.asn1j.runtime.Asn1BerDecodeContext;
	using Asn1Tag = com.garlabex.asn1j.runtime.Asn1Tag;
	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;
	using ObjectIdentifier = com.garlabex.asn1j.runtime.Asn1ObjectIdentifier;


	[Serializable]
	public class AcceptablePolicySet : Asn1Type
	{

		//--- Constructors --------------------------------------------------------
		public AcceptablePolicySet()
		{
			elements = null;
		}


		/// <summary>
		/// Creates slots that stay null until filled. encode and print expect every slot to be set.
		/// </summary>
		public AcceptablePolicySet(int numRecords)
		{
			elements = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier[numRecords];
		}

		public AcceptablePolicySet(ObjectIdentifier[] elements_)
		{
			elements = elements_;
		}


		/// <summary>
		/// Requires elements to be non-null, which is not the case after the default constructor.
		/// </summary>
		public override int getLength()
		{
			return elements.Length;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int implicitLength_Renamed = @explicit == true ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			java.util.LinkedList ls = new java.util.LinkedList();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, implicitLength_Renamed);
			int llen = 0;

			while (!context.expired())
			{
				ObjectIdentifier element = new ObjectIdentifier();

				// Each element is decoded with its own tag (explicit), so llen stays zero
				// throughout.
				element.decode(buffer, true, llen);
				ls.add(element);
			}
			// An empty sequence gives a zero-length array, not null.
			elements = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier[ls.size()];
			ls.toArray(elements);
		}


		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int explicit_Renamed = @explicit == true ? 1 : 0;
			int vsize;
			int size = 0;
			for (int i = elements.Length - 1; i >= 0; i += -1)
			{
				vsize = elements[i].encode(buffer, true);
				size += vsize;
			}
			if (explicit_Renamed != 0)
			{
				size += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, size);
			}
			return size;
		}

		/// <summary>
		/// Prints each element as name[i] at the same level, with no enclosing braces. A null array
		/// prints nothing.
		/// </summary>
		public override void print(java.io.PrintStream @out, string varName, int level)
		{
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					string temp = varName + "[" + i + "]";
					elements[i].print(@out, temp, level);
				}
			}
		}
		//--- Public instance data members ----------------------------------------
		public ObjectIdentifier[] elements;

		private const long serialVersionUID = 55L;


		static AcceptablePolicySet()
		{
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[IKVM.Attributes.HideFromJava]
		protected AcceptablePolicySet(SerializationInfo arg0, StreamingContext arg1) : base(arg0, arg1)
		{
		}
	}
}
