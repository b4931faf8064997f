/*
 * Holds a list of CrlOcspRef entries as a BER SEQUENCE OF. decode fills elements from the buffer
 * in the order read and stops at the end of this sequence's content. encode returns the bytes
 * written for the entries, plus the SEQUENCE tag and length when explicit is set, and print prints
 * each entry as name[index]. The elements array carries state between these calls and is null
 * until a constructor or decode sets it.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	
	[global::System.Serializable]
	public class AttributeRevocationRefs : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CrlOcspRef[] elements;

		static AttributeRevocationRefs()
		{
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
		}

		/// <summary>
		/// No body; a call only makes sure the static constructor has run.
		/// </summary>
		public static void InitRevocationRefsStatics()
		{
		}

		public AttributeRevocationRefs()
		{
			this.elements = null;
		}

				/// <summary>
				/// Example: numRecords 3 gives three null slots, each to be filled before encode.
				/// </summary>
				public AttributeRevocationRefs(int numRecords)
		{
			this.elements = new CrlOcspRef[numRecords];
		}

		public AttributeRevocationRefs(CrlOcspRef[] elements_)
		{
			this.elements = elements_;
		}

		public override int getLength()
		{
			return this.elements.Length;
		}

				[global::IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool flag = @explicit;
			int num = global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion.ValidationFlag;
			int num2;
			try
			{
				// explicit decides where the length comes from: the SEQUENCE header in the buffer,
				// or implicitLength from a caller that has read the tag itself.
				num2 = ((!flag) ? implicitLength : global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.ASN1_TAG_SEQU));
			}
			catch (global::com.garlabex.asn1j.runtime.Asn1Exception ex)
			{
				throw global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.garlabex.asn1j.runtime.Asn1Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
			}
			int num3 = num2;
			global::java.util.LinkedList linkedList = new global::java.util.LinkedList();
			// Bounded by that length, so any entries after this sequence in the buffer are left
			// for the caller.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num3);
			while (!asn1BerDecodeContext.expired())
			{
				CrlOcspRef crlOcspRef = new CrlOcspRef();
				crlOcspRef.decode(buffer, true, 0);
				linkedList.add(crlOcspRef);
				if (num != 0)
				{
					// Taken only when CMSVersion.ValidationFlag is nonzero, which leaves one
					// entry.
					break;
				}
			}
			// Any array held before decoding is replaced by one sized to the entries read.
			this.elements = new CrlOcspRef[linkedList.size()];
			linkedList.toArray(this.elements);
		}

				[global::IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool flag = @explicit;
			int num = global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion.ValidationFlag;
			int num2 = 0;
			// Backward pass: the buffer is written from its end, so the entries come out in array
			// order.
			for (int i = this.elements.Length - 1; i >= 0; i += -1)
			{
				int num3 = this.elements[i].encode(buffer, true);
				num2 += num3;
				if (num != 0)
				{
					break;
				}
			}
			if (flag)
			{
				// Example: three entries of 20 bytes each give 60, plus 2 for tag and length, so
				// 62 is returned.
				num2 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.ASN1_TAG_SEQU, num2);
			}
			return num2;
		}

				public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				int num = global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion.ValidationFlag;
				for (int num2 = 0; num2 < this.elements.Length; num2++)
				{
					global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder();
					string varName = stringBuilder.append(_varName).append("[").append(num2).
						append("]").toString();
					this.elements[num2].print(_out, varName, _level);
					if (num != 0)
					{
						break;
					}
				}
			}
		}

		[global::IKVM.Attributes.HideFromJava]
		protected AttributeRevocationRefs(global::System.Runtime.Serialization.SerializationInfo @P_0, global::System.Runtime.Serialization.StreamingContext @P_1) : 
			base(@P_0, @P_1)
		{
		}
	}
}
