/*
 * Represents a list of DirectoryString values that is decoded from and encoded to BER, with a size
 * constraint of 1 to 6 elements. Decoding reads elements one at a time into a linked list, then
 * copies them into the elements array. Both decode and encode check the element count and throw
 * Asn1ConsVioException when it is out of range. The static constructor sets the constraint name
 * used in that exception before any instance method can run.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[System.Serializable]
	public class PostalAddress : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Null after the parameterless constructor; it must be set before getLength or encode,
		/// which read its Length directly, while print skips a null array.
		/// </summary>
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString[] elements;
		private static readonly string SizeConstraintName;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void DoNothing()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PostalAddress()
			: base()
		{
			this.elements = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PostalAddress(int numRecords)
			: base()
		{
			// Every slot starts as null and must be filled before encode, which calls encode on
			// each element.
			this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString[numRecords];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PostalAddress(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString[] elements_)
			: base()
		{
			this.elements = elements_;
		}

		public override int getLength()
		{
			return this.elements.Length;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length;
			// With an explicit tag, the length comes from matching the tag in the buffer;
			// otherwise the caller supplies the content length.
			if (@explicit)
			{
				length = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
			}
			else
			{
				length = implicitLength;
			}

			java.util.LinkedList collectionhelper = new java.util.LinkedList();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			int numRead = 0;
			global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString element;
			// Reads elements until the context built over length bytes reports that it has
			// expired; each element is decoded with its own tag.
			while (!context.expired())
			{
				element = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString();
				element.decode(buffer, true, numRead);
				collectionhelper.add((object)element);
			}

			this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString[collectionhelper.size()];
			collectionhelper.toArray((object[])this.elements);
			// The count is checked only after every element has been read, so an empty list or one
			// with seven elements fails here with that count.
			if (this.elements.Length < 1 || this.elements.Length > 6)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(SizeConstraintName, (long)this.elements.Length);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int n = 0;
			if (this.elements.Length < 1 || this.elements.Length > 6)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(SizeConstraintName, (long)this.elements.Length);
			}

			// Elements are encoded from last to first, and the tag and length are written after
			// the contents they precede, so the buffer is filled from the end.
			int numRecords = this.elements.Length - 1;
			while (numRecords >= 0)
			{
				int temp_length = this.elements[numRecords].encode(buffer, true);
				n += temp_length;
				numRecords += -1;
			}
			if (@explicit)
			{
				// The length written is n, the total of the element encodings, and the returned
				// value includes the tag and length bytes as well.
				n += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, n);
			}

			return n;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				int i = 0;
				while (i < this.elements.Length)
				{
					// Each element is printed under an indexed name, so a variable named addr
					// gives addr[0], addr[1] and so on.
					string newRoot = new global::java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, newRoot, _level);
					i++;
				}
			}
		}

		static PostalAddress()
		{
			SizeConstraintName = Unscramble("P)5\u0001k[1#BbP+7\u0018f");
			com.garlabex.asn1j.runtime.Asn1Type.setKey(SecondaryBlob.Data);
		}

		private static string Unscramble(string text)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			// Each character is XORed with a five-value key used in turn; for example, index 7
			// uses key[7 % 5], which is 80, and the result is interned.
			int[] key = { 53, 69, 80, 108, 14 };
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ key[i % key.Length]);
			}
			return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
		}

		[global::IKVM.Attributes.HideFromJava]
		protected PostalAddress(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
