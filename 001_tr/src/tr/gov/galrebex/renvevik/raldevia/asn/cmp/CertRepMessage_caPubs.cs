/*
 * Holds the caPubs field as an array of CMPCertificate values and reads and writes it in BER
 * inside its own context tag [1], which wraps an inner constructed element. decode gathers
 * certificates in a linked list until the inner length is used up, copies them into the array and
 * requires at least one. encode enforces the same minimum, writes the certificates from last to
 * first, then writes the inner tag and, if explicit is set, the outer one. CertRepMessage decodes
 * and encodes its caPubs element through this type with explicit set to true.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class CertRepMessage_caPubs : global::com.garlabex.asn1j.runtime.Asn1Type
	{
        /// <summary>
        /// Context-specific, constructed, number 1, which is the same tag CertRepMessage checks for
        /// before it decodes this type.
        /// </summary>
        static internal global::com.garlabex.asn1j.runtime.Asn1Tag ElementTag;

		private const long serialVersionUID = 55L;

		public CMPCertificate[] elements;

        private static readonly string ElementName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeElementTypes()
        {
        }

        static CertRepMessage_caPubs()
        {
            ElementName = "";
            ElementTag = new global::com.garlabex.asn1j.runtime.Asn1Tag(128, 32, 1);
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(CmpKeyHolder.Key2);
        }

        public static global::com.garlabex.asn1j.runtime.Asn1Tag TAG
        {
            get
            {
                return ElementTag;
            }
        }

        protected CertRepMessage_caPubs(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public CertRepMessage_caPubs()
		{
			elements = null;
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int len;
			if (@explicit)
				len = matchTag(buffer, ElementTag);
			else
				len = implicitLength;
            // The inner tag is matched here whatever the explicit flag is, and its length replaces
            // the earlier value as the bound for reading certificates.
            len = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
            global::java.util.LinkedList records = new global::java.util.LinkedList();
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, len);
            int elementLength = 0;
            CMPCertificate element;
            // The loop stops once the bytes given by the inner length have been read.
            while (!context.expired())
            {
                element = new CMPCertificate();
                element.decode(buffer, true, elementLength);
                records.add((object)element);
            }
            elements = new CMPCertificate[records.size()];
            records.toArray((object[])elements);
            // Having no certificates breaks the size rule. For example, an inner length of 0 ends
            // the loop at once, leaves elements empty and throws with the count 0.
            if (elements.Length < 1)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(ElementName, elements.Length);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
            int totalBytesEncoded = 0;
            // A null array fails here at Length, and an empty one throws the constraint exception,
            // both before any bytes are written.
            if (elements.Length < 1)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(ElementName, elements.Length);
            }
            // Writing from the highest index down keeps the certificates in array order in the
            // output, because the buffer grows toward its start. With three certificates, index 2
            // is written first and ends up last.
            for (int i = elements.Length - 1; i >= 0; i--)
			{
                int bytesEncoded = elements[i].encode(buffer, true);
                totalBytesEncoded += bytesEncoded;
            }
            totalBytesEncoded += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, totalBytesEncoded);
			
			if (@explicit)
			{
				totalBytesEncoded += buffer.encodeTagAndLength(ElementTag, totalBytesEncoded);
			}
			return totalBytesEncoded;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(global::java.io.PrintStream _out, string _varName, int _level)
        {
            // Prints nothing for a null array. Each certificate is labelled with the given name
            // plus its index, such as name[0], at the same indent level as the caller.
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    string elementName = _varName + "[" + i + "]";
                    elements[i].print(_out, elementName, _level);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CertRepMessage_caPubs(int numRecords)
		{
            elements = new CMPCertificate[numRecords];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertRepMessage_caPubs(CMPCertificate[] elements_)
		{
			elements = elements_;
		}
		/// <summary>
		/// Returns the number of certificates, not a byte length, and throws on a null array.
		/// </summary>
		public override int getLength()
		{
			return elements.Length;
		}
	}
}
