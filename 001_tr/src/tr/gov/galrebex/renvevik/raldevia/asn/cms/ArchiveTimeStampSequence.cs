/*
 * Holds a list of ArchiveTimeStampChain values, which makes it a SEQUENCE OF sequences, and reads
 * and writes it in BER. decode consumes chains until this sequence's content length runs out, and
 * each chain decodes its own tag and its own ArchiveTimeStamp list. encode writes the chains back
 * and may put the outer SEQUENCE tag and length in front, and print hands each chain an indexed
 * name. The elements array links the three and is null after the no-argument constructor.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	
	[global::System.Serializable]
	public class ArchiveTimeStampSequence : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		public ArchiveTimeStampChain[] elements;

		static ArchiveTimeStampSequence()
		{
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
		}

		/// <summary>
		/// Empty; calling it forces the static constructor, and so the setKey call, to run before
		/// any other use.
		/// </summary>
		public static void InitSequenceStatics()
		{
		}

		public ArchiveTimeStampSequence()
		{
			this.elements = null;
		}

				/// <summary>
				/// Allocates numRecords null slots; each needs a chain before encode or print reach
				/// it.
				/// </summary>
				public ArchiveTimeStampSequence(int numRecords)
		{
			this.elements = new ArchiveTimeStampChain[numRecords];
		}

		public ArchiveTimeStampSequence(ArchiveTimeStampChain[] elements_)
		{
			this.elements = elements_;
		}

		public override int getLength()
		{
			// Needs elements set, since the no-argument constructor leaves it null.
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
				// Example: with explicit false and implicitLength 40, no tag is read and 40 bytes
				// of content are decoded as chains.
				num2 = ((!flag) ? implicitLength : global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.ASN1_TAG_SEQU));
			}
			catch (global::com.garlabex.asn1j.runtime.Asn1Exception ex)
			{
				throw global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.garlabex.asn1j.runtime.Asn1Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
			}
			int num3 = num2;
			global::java.util.LinkedList linkedList = new global::java.util.LinkedList();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num3);
			while (!asn1BerDecodeContext.expired())
			{
				ArchiveTimeStampChain archiveTimeStampChain = new ArchiveTimeStampChain();
				// Passing explicit true makes each chain match its own SEQUENCE tag and length.
				archiveTimeStampChain.decode(buffer, true, 0);
				linkedList.add(archiveTimeStampChain);
				// Stops after one chain whenever CMSVersion.ValidationFlag is nonzero.
				if (num != 0)
				{
					break;
				}
			}
			this.elements = new ArchiveTimeStampChain[linkedList.size()];
			linkedList.toArray(this.elements);
		}

				[global::IKVM.Attributes.Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool flag = @explicit;
			int num = global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion.ValidationFlag;
			int num2 = 0;
			// Goes in reverse because the buffer grows toward its start, as the tag and length
			// written afterwards show.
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
				// Adds the tag and length bytes to the total, so the result counts the whole
				// encoding.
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
					// Each chain then prints its own elements, giving names such as x[0][1].
					this.elements[num2].print(_out, varName, _level);
					if (num != 0)
					{
						break;
					}
				}
			}
		}

		[global::IKVM.Attributes.HideFromJava]
		protected ArchiveTimeStampSequence(global::System.Runtime.Serialization.SerializationInfo @P_0, global::System.Runtime.Serialization.StreamingContext @P_1) : 
			base(@P_0, @P_1)
		{
		}
	}
}
