/*
 * Represents an ASN.1 SEQUENCE OF CertificateTrustPoint as an array and converts it to and from
 * BER through the asn1j runtime. The decode method reads trust points until its length is used up
 * and then stores them in the elements array. The encode method writes the elements and, when
 * asked to, the SEQUENCE tag and length, and returns the number of bytes written. The print method
 * hands each element to its own print method under an indexed name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using IKVM.Attributes;
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[global::System.Serializable]
	public class CertificateTrustTrees : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Holds the trust points in sequence order. The parameterless constructor leaves it null
		/// until decode fills it.
		/// </summary>
		public global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.CertificateTrustPoint[] elements;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertificateTrustTrees() : base()
		{
			elements = null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With an explicit tag, matchTag reads the SEQUENCE tag and returns the content
			// length. Otherwise the caller has already read the tag and passes the length in.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.UNI_SEQ) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			// The loop ends once the context has read length bytes. Each element carries its own
			// explicit tag, so it is decoded with true and 0.
			while (!context.expired())
			{
				CertificateTrustPoint element = new CertificateTrustPoint();
				element.decode(buffer, true, 0);
				linkedList.add((object)element);
			}
			// An empty sequence gives a zero-length array, not null.
			elements = new CertificateTrustPoint[linkedList.size()];
			linkedList.toArray((object[])elements);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
            int result;
            while (true)
            {
                int num = 0;
                int num2;
                int num3;
                // Goes from the last element to the first and adds the tag after the contents,
                // which fits a buffer filled from its end. Three elements of 10, 12 and 8 bytes
                // give num = 30.
                for (num2 = elements.Length - 1; num2 >= 0; num += num3)
                {
                    num3 = elements[num2].encode(buffer, true);
                    num2--;
                }
                if (!@explicit)
                {
                    result = num;
                    break;
                }
                // Adds the bytes taken by the tag and length, for example 30 + 2 = 32.
                result = num + buffer.encodeTagAndLength(Asn1Tag.UNI_SEQ, num);
                break;
            }
            return result;
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			if (elements != null)
			{
				int num = 0;
				while (true)
				{
					if (num < elements.Length)
					{
						// Builds names such as trees[0] and trees[1] from the variable name.
						string text = new StringBuilder().append(_varName).append("[").append(num)
							.append("]")
							.toString();
						elements[num].print(_out, text, _level);
						num++;
						continue;
					}
					break;
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertificateTrustTrees(int numRecords)
			: base()
		{
            // Makes numRecords empty slots, which must be filled before encode.
            elements = new CertificateTrustPoint[numRecords];
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertificateTrustTrees(global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.CertificateTrustPoint[] elements_)
			: base()
		{
			elements = elements_;
		}

		public override int getLength()
		{
			// Gives the number of elements, not a byte length.
			return elements.Length;
		}

		static CertificateTrustTrees()
		{
			// Runs once, before the type is first used.
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected CertificateTrustTrees(SerializationInfo A_1, StreamingContext A_2)
			: base(A_1, A_2)
		{
		}
	}
}
