/*
 * Holds a SEQUENCE OF SinglePubInfo values that must have at least one element, with BER decoding,
 * BER encoding and printing. decode reads elements until its content length runs out and then
 * checks the count. encode checks the count, then writes elements last to first and adds the
 * SEQUENCE tag after them. A static constructor sets the constraint name used in the error
 * messages and passes CrmfKeyMaterial.KeyBytes to Asn1Type.setKey before any instance is used.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	[global::System.Serializable]
	public class PKIPublicationInfo_pubInfos : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void EmptyInitializer()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PKIPublicationInfo_pubInfos()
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
			// With explicit tagging, matchTag checks the SEQUENCE tag and gives the content
			// length. Otherwise the caller has already read the tag and passes the length in.
			int length = @explicit ? matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength;
			global::java.util.LinkedList linkedList = new global::java.util.LinkedList();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			// The context tracks bytes used against length. Each element is decoded with its own
			// tag, so the loop runs until exactly the content bytes are used.
			while (!asn1BerDecodeContext.expired())
			{
				global::tr.gov.galrebex.renvevik.raldevia.asn.crmf.SinglePubInfo singlePubInfo = new global::tr.gov.galrebex.renvevik.raldevia.asn.crmf.SinglePubInfo();
				singlePubInfo.decode(buffer, true, 0);
				linkedList.add(singlePubInfo);
			}
			this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.crmf.SinglePubInfo[linkedList.size()];
			linkedList.toArray(this.elements);
			// The size check runs only after the whole list is decoded. Empty content gives zero
			// elements and throws with count 0.
			if (this.elements.Length < 1)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(global::tr.gov.galrebex.renvevik.raldevia.asn.crmf.PKIPublicationInfo_pubInfos.ConstraintName, (long)this.elements.Length);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// elements must be set and must have no null entries, because each entry's encode is
			// called. A default-built instance has a null array here.
			if (this.elements.Length < 1)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(global::tr.gov.galrebex.renvevik.raldevia.asn.crmf.PKIPublicationInfo_pubInfos.ConstraintName, (long)this.elements.Length);
			}
			int length = 0;
			// Contents are encoded before the tag and length, so the buffer builds from the end.
			// Going from the last element to the first leaves the elements in their original
			// order.
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				length += this.elements[i].encode(buffer, true);
			}
			// Without explicit tagging, the caller writes the tag and the returned length counts
			// only the contents.
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, length);
			}
			return length;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			// A default-built instance has no array, and printing it writes nothing.
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					// Element names index the variable, for example "x[0]" and then "x[1]".
					string elementName = new global::java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, elementName, _level);
				}
			}
		}

		/// <summary>
		/// Makes an array of numRecords null entries, which must all be filled before encode.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PKIPublicationInfo_pubInfos(int numRecords)
		{
			this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.crmf.SinglePubInfo[numRecords];
		}

		/// <summary>
		/// Keeps the given array as it is. A zero-length array is only rejected later, by encode.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PKIPublicationInfo_pubInfos(global::tr.gov.galrebex.renvevik.raldevia.asn.crmf.SinglePubInfo[] elements_)
		{
			this.elements = elements_;
		}

		public override int getLength()
		{
			return this.elements.Length;
		}

		static PKIPublicationInfo_pubInfos()
		{
			// Unscramble produces the text passed as the constraint name to Asn1ConsVioException.
			global::tr.gov.galrebex.renvevik.raldevia.asn.crmf.PKIPublicationInfo_pubInfos.ConstraintName = global::tr.gov.galrebex.renvevik.raldevia.asn.crmf.PKIPublicationInfo_pubInfos.Unscramble("s\u0014%ZAx\u000C3\u0019Hs\u0016'CL");
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.crmf.CrmfKeyMaterial.KeyBytes);
		}

		/// <summary>
		/// XORs each character with a mask chosen by its index modulo 5. For example, index 7 gives
		/// 7 % 5 = 2, so mask 64. Applying it twice gives the input back. The result is interned.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 22;
						break;
					case 1:
						mask = 120;
						break;
					case 2:
						mask = 64;
						break;
					case 3:
						mask = 55;
						break;
					default:
						mask = 36;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Deserialization constructor. It leaves all restoring to the base class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.HideFromJava]
		protected PKIPublicationInfo_pubInfos(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		private const long serialVersionUID = 55L;

		/// <summary>
		/// Public and directly settable, so callers can fill or replace the array before encode.
		/// </summary>
		public global::tr.gov.galrebex.renvevik.raldevia.asn.crmf.SinglePubInfo[] elements;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final, "")]
		private static string ConstraintName;
	}
}
