/*
 * Keeps an ordered list of ArchiveTimeStamp values and turns it into and out of a BER SEQUENCE OF.
 * decode reads elements until the sequence's content length is used up and stores them in
 * elements. encode writes them back and can put the SEQUENCE tag and length in front, and print
 * writes each one under an indexed name. All three share the elements array, which the no-argument
 * constructor leaves null.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	
	[global::System.Serializable]
	public class ArchiveTimeStampChain : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Must be non-null, with every slot filled, before getLength, encode or print use it.
		/// </summary>
		public ArchiveTimeStamp[] elements;

		static ArchiveTimeStampChain()
		{
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
		}

		public static void InitChainStatics()
		{
		}

		public ArchiveTimeStampChain()
		{
			this.elements = null;
		}

				public ArchiveTimeStampChain(int numRecords)
		{
			this.elements = new ArchiveTimeStamp[numRecords];
		}

		public ArchiveTimeStampChain(ArchiveTimeStamp[] elements_)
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
				// With explicit set, the SEQUENCE tag is checked and its length read from the
				// buffer; otherwise the caller has already consumed the tag and passes the content
				// length.
				num2 = ((!flag) ? implicitLength : global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.ASN1_TAG_SEQU));
			}
			catch (global::com.garlabex.asn1j.runtime.Asn1Exception ex)
			{
				throw global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.garlabex.asn1j.runtime.Asn1Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
			}
			int num3 = num2;
			global::java.util.LinkedList linkedList = new global::java.util.LinkedList();
			// The context marks where this sequence's content ends, so the loop stops there rather
			// than at the end of the buffer; empty content yields a zero-length array.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num3);
			while (!asn1BerDecodeContext.expired())
			{
				ArchiveTimeStamp archiveTimeStamp = new ArchiveTimeStamp();
				archiveTimeStamp.decode(buffer, true, 0);
				linkedList.add(archiveTimeStamp);
				// A nonzero CMSVersion.ValidationFlag ends the loop after one element; zero lets
				// it run to the end of the content.
				if (num != 0)
				{
					break;
				}
			}
			this.elements = new ArchiveTimeStamp[linkedList.size()];
			linkedList.toArray(this.elements);
		}

				[global::IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool flag = @explicit;
			int num = global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion.ValidationFlag;
			int num2 = 0;
			// Tag and length are written after the contents, so the buffer fills back to front;
			// walking from the last element keeps the original order in the output.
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
				// Example: elements of 10 and 12 bytes give 22, and a one-byte tag plus a one-byte
				// length make the returned total 24.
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

		/// <summary>
		/// Used by .NET serialization; all restoring of state is left to the base class.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected ArchiveTimeStampChain(global::System.Runtime.Serialization.SerializationInfo @P_0, global::System.Runtime.Serialization.StreamingContext @P_1) : 
			base(@P_0, @P_1)
		{
		}
	}
}
