/*
 * Holds a non-empty list of CertifiedKeyPair values and reads or writes it as BER. decode
 * optionally matches the outer ElementTag, then reads the azl block one CertifiedKeyPair at a time
 * and rejects an empty result. encode rejects an empty array, writes the items from last to first,
 * then adds the azl header and, if asked, the ElementTag header. A static constructor calls
 * Asn1Type.setKey before first use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class KeyRecRepContent_keyPairHist : Asn1Type
	{
		[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static new Asn1Tag TAG
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return KeyRecRepContent_keyPairHist.ElementTag;
			}
		}

		/// <summary>
		/// Fixed message for the constraint-violation exception, built at type initialization by
		/// Descramble.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string A = Descramble("2\rT=l9\u0015B~e2\u000FV$a");

		internal static Asn1Tag ElementTag = new Asn1Tag(128, 32, 2);

		private const long serialVersionUID = 55L;

		public CertifiedKeyPair[] elements;

		/// <summary>
		/// Runs once, before any static member is touched or any instance is created.
		/// </summary>
		static KeyRecRepContent_keyPairHist()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		/// <summary>
		/// Each char at index i is XORed with a key chosen by i % 5; for example, index 3 uses 80
		/// and index 9 uses 9.
		/// </summary>
		private static string Descramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 87;
						break;
					case 1:
						key = 97;
						break;
					case 2:
						key = 49;
						break;
					case 3:
						key = 80;
						break;
					default:
						key = 9;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Has no body; referencing it is enough to trigger the static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyRecRepContent_keyPairHist(CertifiedKeyPair[] elements_)
		{
			// Keeps a reference to the given array instead of copying it; passing an empty array
			// makes encode throw.
			this.elements = elements_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyRecRepContent_keyPairHist()
		{
			// elements stays null until decode runs or it is assigned directly.
			this.elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is false, implicitLength is accepted, but the length actually used
			// comes from matching the azl tag.
			int length = @explicit ? Asn1Type.matchTag(buffer, KeyRecRepContent_keyPairHist.ElementTag) : implicitLength;
			length = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			// Each pass decodes one item with its own tag included, until the context's length has
			// been consumed.
			while (!context.expired())
			{
				CertifiedKeyPair certifiedKeyPair = new CertifiedKeyPair();
				certifiedKeyPair.decode(buffer, true, 0);
				linkedList.add(certifiedKeyPair);
			}
			this.elements = new CertifiedKeyPair[linkedList.size()];
			linkedList.toArray(this.elements);
			// The count is checked only after the whole block is read, so a zero-length block
			// throws here with 0.
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(KeyRecRepContent_keyPairHist.A, this.elements.Length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Checked before anything is written, so an empty list leaves the buffer unchanged; a
			// null array throws NullReferenceException here.
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(KeyRecRepContent_keyPairHist.A, this.elements.Length);
			}
			int length = 0;
			// Walks backwards and adds up the bytes each item reports, so the header length below
			// covers every item.
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				length += this.elements[i].encode(buffer, true);
			}
			length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			if (@explicit)
			{
				// This header's length includes the azl header as well as the items.
				length += buffer.encodeTagAndLength(KeyRecRepContent_keyPairHist.ElementTag, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// With a null array nothing is printed, but a null slot inside the array would throw.
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					string text = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, text, _level);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyRecRepContent_keyPairHist(int numRecords)
		{
			// Creates numRecords empty slots; 0 gives an array that encode will reject.
			this.elements = new CertifiedKeyPair[numRecords];
		}

		public override int getLength()
		{
			// Returns the item count, not a byte length.
			return this.elements.Length;
		}

		[HideFromJava]
		protected KeyRecRepContent_keyPairHist(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
