/*
 * Represents a list of object identifiers in BER form. A BER decode collects identifiers until the
 * bounded content ends, and encode emits them in reverse index order and reports the byte count.
 * print prints them one by one under indexed names.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class CMSAttrs : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier[] elements;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeCmsAttrs()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CMSAttrs()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CMSAttrs(int numRecords)
		{
			// Creates numRecords empty slots; encode needs every slot set first.
			elements = new Asn1ObjectIdentifier[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CMSAttrs(Asn1ObjectIdentifier[] elements_)
		{
			this.elements = elements_;
		}

		public override int getLength()
		{
			// Throws when elements is still null, as after the no-argument constructor.
			return elements.Length;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// Explicit decoding checks the outer tag and reads its length; implicit decoding
			// trusts implicitLength from the caller.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			// Identifiers are added until the context's length is used up; a length of 0 leaves an
			// empty array, and the old contents are discarded.
			while (!asn1BerDecodeContext.expired())
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
				asn1ObjectIdentifier.decode(buffer, true, 0);
				linkedList.add(asn1ObjectIdentifier);
			}
			elements = new Asn1ObjectIdentifier[linkedList.size()];
			linkedList.toArray(elements);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			// Element sizes are summed; for 3, 3 and 6 bytes the total is 12, and explicit
			// encoding then adds the header bytes.
			for (int i = elements.Length - 1; i >= 0; i--)
			{
				int elementLength = elements[i].encode(buffer, true);
				length += elementLength;
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					string varName = new StringBuilder().append(_varName).append("[")
						.append(i)
						.append("]")
						.toString();
					elements[i].print(_out, varName, _level);
				}
			}
		}

		/// <summary>
		/// Runs once before the type is first used and passes SignaturePolicyConstants.EncodedData
		/// to Asn1Type.setKey.
		/// </summary>
		static CMSAttrs()
		{
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[HideFromJava]
		protected CMSAttrs(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

}
