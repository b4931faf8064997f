/*
 * Holds three required ASN.1 elements, two UTF8 strings and an octet string, and converts them to
 * and from BER as one constructed value. decode reads the elements in a fixed order under one
 * outer tag and length, encode writes them in reverse with the outer tag last, and print dumps
 * them as an indented block. The static constructor fills the Strings table that holds element
 * names for errors and printing, and passes ByteTable.Data to Asn1Type.setKey.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;


namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	[Serializable]
	public class RALDEVIAKartAnahtar : Asn1Type
	{
		
		public Asn1UTF8String anahtarKarti;
		
		public Asn1UTF8String anahtarID;
		
		public Asn1OctetString anahtar;
		
		private const long serialVersionUID = 55;
		
		private static readonly string[] Strings;
		
		/// <summary>
		/// Clears all three fields; decode calls it first, so a decode that throws leaves every
		/// element it had not reached as null.
		/// </summary>
		public virtual void init()
		{
			anahtarKarti = null;
			anahtarID = null;
			anahtar = null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIAKartAnahtar()
		{
			init();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIAKartAnahtar(Asn1UTF8String anahtarKarti_, Asn1UTF8String anahtarID_, Asn1OctetString anahtar_)
		{
			anahtarKarti = anahtarKarti_;
			anahtarID = anahtarID_;
			anahtar = anahtar_;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIAKartAnahtar(string anahtarKarti_, string anahtarID_, byte[] anahtar_)
		{
			anahtarKarti = new Asn1UTF8String(anahtarKarti_);
			anahtarID = new Asn1UTF8String(anahtarID_);
			anahtar = new Asn1OctetString(anahtar_);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer tag is read and checked here and its length is used;
			// otherwise the caller has already consumed the tag and passes the content length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			init();
			// The context limits reading to that length, so expired() later tells whether content
			// is left over.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			
			// Universal class, primitive, tag 12 is UTF8String in ASN.1; a missing or different
			// tag throws with the element's name taken from Strings.
			if (!context.matchElemTag(0, 0, 12, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, Strings[1]);
			}
			this.anahtarKarti = new Asn1UTF8String();
			this.anahtarKarti.decode(buffer, true, elemLength.value);
			
			if (!context.matchElemTag(0, 0, 12, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, Strings[0]);
			}
			this.anahtarID = new Asn1UTF8String();
			this.anahtarID.decode(buffer, true, elemLength.value);
			
			// Tag 4 is OCTET STRING in ASN.1.
			if (!context.matchElemTag(0, 0, 4, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, Strings[2]);
			}
			this.anahtar = new Asn1OctetString();
			this.anahtar.decode(buffer, true, elemLength.value);
			
			// Leftover content that starts with one of this value's own element tags counts as
			// elements out of order; any other leftover tag raises nothing here.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 12) || tag.equals(0, 0, 4))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// num totals the bytes each step writes and is the return value.
			int num = 0;
			int num2;
			
			// Elements are written last to first, and the outer tag and length after their
			// content, which suits a buffer that is filled from its end; a null element throws as
			// soon as it is reached.
			if (this.anahtar == null)
			{
				throw new Asn1MissingRequiredException(Strings[2]);
			}
			num2 = this.anahtar.encode(buffer, true);
			num += num2;
			
			if (this.anahtarID == null)
			{
				throw new Asn1MissingRequiredException(Strings[0]);
			}
			num2 = this.anahtarID.encode(buffer, true);
			num += num2;
			
			if (this.anahtarKarti == null)
			{
				throw new Asn1MissingRequiredException(Strings[1]);
			}
			num2 = this.anahtarKarti.encode(buffer, true);
			num += num2;
			
			if (@explicit)
			{
				// The length passed is the content total, so for example 40 content bytes give a
				// header for length 40, and the sum grows by the header's size.
				num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// Writes the name line, then each non-null element one level deeper, then a closing
			// brace at the starting indent; null elements are skipped.
			base.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Strings[3]).toString());
			if (this.anahtarKarti != null)
			{
				this.anahtarKarti.print(_out, Strings[1], _level + 1);
			}
			if (this.anahtarID != null)
			{
				this.anahtarID.print(_out, Strings[0], _level + 1);
			}
			if (this.anahtar != null)
			{
				this.anahtar.print(_out, Strings[2], _level + 1);
			}
			base.indent(_out, _level);
			_out.println("}");
		}
		
		/// <summary>
		/// XORs each character with a key chosen by its index modulo five and returns the interned
		/// result; for example, index 7 gives 7 % 5 = 2, so key 9 is used.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 30;
						break;
					case 1:
						key = 42;
						break;
					case 2:
						key = 9;
						break;
					case 3:
						key = 92;
						break;
					default:
						key = 95;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
		
		static RALDEVIAKartAnahtar()
		{
			// decode, encode and print read this array by fixed index, so its order must stay as
			// it is.
			string[] array = new string[4];
			array[0] = "anahtarID";
			array[1] = Reveal("\u007FDh4+\u007FXB=-jC");
			array[2] = Reveal("\u007FDh4+\u007FX");
			array[3] = Reveal(">Q");
			RALDEVIAKartAnahtar.Strings = array;
			Asn1Type.setKey(ByteTable.Data);
		}
		
		/// <summary>
		/// Deserialization constructor that leaves all the work to the base class.
		/// </summary>
		[HideFromJava]
		protected RALDEVIAKartAnahtar(SerializationInfo arg_1, StreamingContext arg_2) : base(arg_1, arg_2)
		{
		}
	}
}
