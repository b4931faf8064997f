/*
 * Holds one of two alternatives, an added or a removed root certificate entry, and converts it to
 * and from BER. decode reads one tag and uses it to pick the alternative, which it stores as
 * choice 1 or 2. encode starts from the stored choice id instead. The static constructor fills
 * Texts, which print and getElemName read, and passes a byte table to Asn1Type.setKey.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.depo;

namespace tr.gov.galrebex.renvevik.raldevia.asn.depo
{
	[Serializable]
	public class DepoASNKokSertifika : com.garlabex.asn1j.runtime.Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _EKLENECEKSERTIFIKA = 1;

		public const byte _SILINECEKSERTIFIKA = 2;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] Texts;

		/// <summary>
		/// Calling this empty method runs the static constructor if it has not run yet, so Texts is
		/// filled and setKey has been called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TouchStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DepoASNKokSertifika()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = new com.garlabex.asn1j.runtime.Asn1Tag();
			buffer.mark(8);
			// Reads the tag and length of the chosen alternative; its content is then decoded
			// implicitly, with explicit false, bounded by that length.
			int elemLength = buffer.decodeTagAndLength(asn1Tag);
			int startCount = buffer.getByteCount();
			// Class 128 with form 32 is a context-specific constructed tag; number 0 selects the
			// added entry, 1 the removed one, and any other tag throws.
			if (asn1Tag.equals(128, 32, 0))
			{
				DepoASNEklenecekKokSertifika depoASNEklenecekKokSertifika = new DepoASNEklenecekKokSertifika();
				depoASNEklenecekKokSertifika.decode(buffer, false, elemLength);
				setElement(1, depoASNEklenecekKokSertifika);
			}
			else if (asn1Tag.equals(128, 32, 1))
			{
				DepoASNSilinecekKokSertifika depoASNSilinecekKokSertifika = new DepoASNSilinecekKokSertifika();
				depoASNSilinecekKokSertifika.decode(buffer, false, elemLength);
				setElement(2, depoASNSilinecekKokSertifika);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			// Unless the length is -9999, the bytes actually read must equal the declared length;
			// e.g. declared 20 but 18 consumed throws Asn1InvalidLengthException.
			int consumed = buffer.getByteCount() - startCount;
			if (elemLength != -9999 && elemLength != consumed)
			{
				throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;
			// choiceID must be 1 or 2, as set through setElement; an unset choice throws.
			switch (base.choiceID)
			{
				case 1:
					{
						DepoASNEklenecekKokSertifika depoASNEklenecekKokSertifika = (DepoASNEklenecekKokSertifika)getElement();
						// Content is encoded before its tag and length, and the count covers both;
						// e.g. 30 content bytes plus 2 tag and length bytes give 32.
						int elemLength = depoASNEklenecekKokSertifika.encode(buffer, false);
						elemLength += buffer.encodeTagAndLength(128, 32, 0, elemLength);
						totalLength += elemLength;
						break;
					}
				case 2:
					{
						DepoASNSilinecekKokSertifika depoASNSilinecekKokSertifika = (DepoASNSilinecekKokSertifika)getElement();
						int elemLength = depoASNSilinecekKokSertifika.encode(buffer, false);
						elemLength += buffer.encodeTagAndLength(128, 32, 1, elemLength);
						totalLength += elemLength;
						break;
					}
				default:
					throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
			}
			return totalLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints the name followed by Texts[0], then the element one level deeper, then a
			// closing brace at the original level.
			_out.println(new java.lang.StringBuilder().append(_varName).append(Texts[0]).toString());
			if (element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public override string getElemName()
		{
			// Any id other than 1 or 2, including no choice yet, falls back to Texts[1].
			switch (base.choiceID)
			{
				case 1:
					return Texts[3];
				case 2:
					return Texts[2];
			}
			return Texts[1];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DepoASNKokSertifika(byte choiceId_, com.garlabex.asn1j.runtime.Asn1Type element_)
		{
			setElement((sbyte)choiceId_, element_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_eklenecekSertifika(DepoASNEklenecekKokSertifika value)
		{
			setElement(1, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_silinecekSertifika(DepoASNSilinecekKokSertifika value)
		{
			setElement(2, value);
		}

		/// <summary>
		/// XORs each character with a key chosen by its position modulo five, then interns the
		/// result so equal texts share one instance.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 81;
						break;
					case 1:
						key = 101;
						break;
					case 2:
						key = 5;
						break;
					case 3:
						key = 21;
						break;
					default:
						key = 75;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once before the type is first used; setKey is static on Asn1Type, and
		/// DepoASNKokSertifikalar passes the same table.
		/// </summary>
		static DepoASNKokSertifika()
		{
			string[] texts = new string[4];
			texts[0] = Unscramble("q\u001E");
			texts[1] = Unscramble("\u0004+AP\r\u0018+@Q");
			texts[2] = Unscramble("\"\u000Ci|%4\u0006`~\u00184\u0017q|-8\u000Ed");
			texts[3] = Unscramble("");
			Texts = texts;
			com.garlabex.asn1j.runtime.Asn1Type.setKey(ByteTableHolder.Table);
		}

		[IKVM.Attributes.HideFromJava]
		protected DepoASNKokSertifika(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
		}
	}
}
