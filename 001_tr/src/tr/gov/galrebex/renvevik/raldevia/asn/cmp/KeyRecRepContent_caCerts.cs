/*
 * Holds a non-empty list of CMPCertificate values and converts it to and from BER through the
 * Asn1Type encode and decode overrides. decode reads an optional outer ElementTag, then an
 * azl-tagged block whose elements it collects in order, then checks the count. encode checks the
 * count first, writes the elements, and then wraps them in the same tags. The static constructor
 * calls Asn1Type.setKey once, before any member of the type is used.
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
	public class KeyRecRepContent_caCerts : Asn1Type
	{
		/// <summary>
		/// When explicit tagging is used, this outer tag is the same object as ElementTag.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static new Asn1Tag TAG
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return KeyRecRepContent_caCerts.ElementTag;
			}
		}

		/// <summary>
		/// Message passed to Asn1ConsVioException whenever the element count is below one; it is
		/// set once, during type initialization.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string A = Descramble("4M42U?U\"q\\4O6+X");

		internal static Asn1Tag ElementTag = new Asn1Tag(128, 32, 1);

		private const long serialVersionUID = 55L;

		public CMPCertificate[] elements;

		static KeyRecRepContent_caCerts()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		/// <summary>
		/// XORs each char with one of five keys, picked by index modulo 5, so index 7 uses key 81
		/// (7 % 5 = 2); the interned result is returned.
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
						key = 81;
						break;
					case 1:
						key = 33;
						break;
					case 2:
						key = 81;
						break;
					case 3:
						key = 95;
						break;
					default:
						key = 48;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Empty on purpose: calling it causes the static constructor to run if it has not run yet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyRecRepContent_caCerts()
		{
			// Leaves elements null until decode fills it; encode and getLength need a non-null
			// array.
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
			// With explicit set, ElementTag must come first; its length is then replaced by the
			// length of the azl tag, which bounds the loop below.
			int length = @explicit ? Asn1Type.matchTag(buffer, KeyRecRepContent_caCerts.ElementTag) : implicitLength;
			length = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			// Decodes one element at a time until the azl block's length is used up; an element
			// that overruns the block fails inside its own decode.
			while (!context.expired())
			{
				CMPCertificate cmpcertificate = new CMPCertificate();
				cmpcertificate.decode(buffer, true, 0);
				linkedList.add(cmpcertificate);
			}
			this.elements = new CMPCertificate[linkedList.size()];
			linkedList.toArray(this.elements);
			// A well-formed but empty block still fails here, with count 0.
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(KeyRecRepContent_caCerts.A, this.elements.Length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(KeyRecRepContent_caCerts.A, this.elements.Length);
			}
			int length = 0;
			// Goes from last to first, so each element's byte count is added to the running total
			// before any header is written.
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				length += this.elements[i].encode(buffer, true);
			}
			// The header comes after the contents because it needs their full length; for example,
			// contents of 10 + 12 = 22 bytes plus a 2-byte header give 24.
			length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(KeyRecRepContent_caCerts.ElementTag, length);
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
					// Prefixes each element with a name such as "cert[0]" and prints it at the
					// caller's level.
					string text = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, text, _level);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyRecRepContent_caCerts(int numRecords)
		{
			// Every slot starts as null, and all of them must be filled before encode or print is
			// called.
			this.elements = new CMPCertificate[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyRecRepContent_caCerts(CMPCertificate[] elements_)
		{
			// Stores the caller's array reference, so later changes to that array show up here.
			this.elements = elements_;
		}

		public override int getLength()
		{
			return this.elements.Length;
		}

		[HideFromJava]
		protected KeyRecRepContent_caCerts(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
