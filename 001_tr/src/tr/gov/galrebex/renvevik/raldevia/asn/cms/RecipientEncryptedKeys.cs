/*
 * Holds a sequence of RecipientEncryptedKey values and converts it to and from BER. decode reads
 * elements one after another until the enclosing content length is used up, then copies them into
 * the public elements array. encode writes that array back, last element first, and can wrap it in
 * a SEQUENCE tag. print and getLength read the same array, so decode or a constructor must set it
 * before they are called.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class RecipientEncryptedKeys : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Null after the no-argument constructor; encode and getLength read its Length directly,
		/// so it must be set before they run.
		/// </summary>
		public RecipientEncryptedKey[] elements;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PrimeStaticState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RecipientEncryptedKeys()
		{
			this.elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With an explicit tag, the SEQUENCE tag is read here and its length is returned;
			// otherwise the caller has already read the tag and passes the length in.
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			LinkedList list = new LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			// The loop stops once the context has consumed the content length, so an empty
			// sequence yields an empty array.
			while (!context.expired())
			{
				RecipientEncryptedKey element = new RecipientEncryptedKey();
				// Each element is decoded with explicit true, so it reads its own tag.
				element.decode(buffer, true, 0);
				list.add(element);
			}
			this.elements = new RecipientEncryptedKey[list.size()];
			list.toArray(this.elements);
			// When length is -9999, the content ends with an end-of-contents tag rather than a
			// byte count; that tag is consumed only when this method read the outer tag itself.
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			// Content is written before its tag and the elements run from last to first, which
			// shows the buffer fills from its end; this order keeps element 0 first in the output.
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				length += this.elements[i].encode(buffer, true);
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					string name = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, name, _level);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RecipientEncryptedKeys(int numRecords)
		{
			// The slots start out null and must be filled before encode or print.
			this.elements = new RecipientEncryptedKey[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RecipientEncryptedKeys(RecipientEncryptedKey[] elements_)
		{
			this.elements = elements_;
		}

		/// <summary>
		/// Returns the number of elements, not a byte count.
		/// </summary>
		public override int getLength()
		{
			return this.elements.Length;
		}

		static RecipientEncryptedKeys()
		{
			setKey(CmsConstants.ConstantBytes);
		}

		[HideFromJava]
		protected RecipientEncryptedKeys(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
