/*
 * Holds two required octet strings, an encrypted key and encrypted data, and reads and writes them
 * as a BER-encoded constructed value. decode clears both fields, then reads the key and then the
 * data, and throws if either is absent. encode writes the data before the key, the reverse of the
 * decode order, then adds an outer tag when asked. print and the error messages both use the field
 * names built once in the static constructor.
 */
using System;
using com.garlabex.asn1j.runtime;
using java.io;
using System.Runtime.Serialization;
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{

	[Serializable]
	public class RALDEVIASifreliVeri : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public Asn1OctetString sifreliAnahtar;
		public Asn1OctetString sifreliVeri;
		/// <summary>
		/// XOR mask applied cyclically by Reveal; changing it changes every name held in Strings.
		/// </summary>
		private static readonly int[] RevealKey = { 107, 103, 12, 19, 57 };
		private static string[] Strings;

		/// <summary>
		/// Runs before any instance is used. Strings[0] and Strings[2] name the two fields in
		/// errors and print output, and Strings[1] follows the variable name on print's first line.
		/// </summary>
		static RALDEVIASifreliVeri()
		{
			string[] values = new string[3];
			values[0] = Reveal("");
			values[1] = Reveal("K\u001C");
			values[2] = Reveal("");
			Strings = values;
			Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ByteTable.Data);
		}

		private static string Reveal(string value)
		{
			char[] chars = value.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				// The mask index wraps with the modulo, so character 5 uses RevealKey[0] again
				// because 5 % 5 = 0.
				chars[index] = (char) (chars[index] ^ RevealKey[index % RevealKey.Length]);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Constructor.  Note that this constructor sets optional components
		/// and components with default values to their default values.. 
		/// </summary>
		public RALDEVIASifreliVeri(byte[] sifreliAnahtar_, byte[] sifreliVeri_)
		{
			sifreliAnahtar = new Asn1OctetString(sifreliAnahtar_);
			sifreliVeri = new Asn1OctetString(sifreliVeri_);
		}

		/// <summary>
		/// Constructor.  Note that this constructor sets optional components
		/// and components with default values to their default values.. 
		/// </summary>
		public RALDEVIASifreliVeri()
		{
			init();
		}

		/// <summary>
		/// Also called at the start of decode, so a decode that throws leaves any field it did not
		/// reach null.
		/// </summary>
		public virtual void init()
		{
			sifreliAnahtar = null;
			sifreliVeri = null;
		}

		public RALDEVIASifreliVeri(Asn1OctetString sifreliAnahtar_, Asn1OctetString sifreliVeri_)
		{
			sifreliAnahtar = sifreliAnahtar_;
			sifreliVeri = sifreliVeri_;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the outer tag is matched and its length is used; otherwise the caller
			// supplies the content length.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elementLength = new IntHolder();

			// Universal class, primitive form, tag 4 is the standard OCTET STRING tag.
			if (context.matchElemTag((short) 0, (short) 0, 4, elementLength, false))
			{
				sifreliAnahtar = new Asn1OctetString();
				sifreliAnahtar.decode(buffer, true, elementLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Strings[0]);
			}

			if (context.matchElemTag((short) 0, (short) 0, 4, elementLength, false))
			{
				sifreliVeri = new Asn1OctetString();
				sifreliVeri.decode(buffer, true, elementLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Strings[2]);
			}

			// Only a further OCTET STRING left in the content is rejected; trailing elements with
			// other tags are not read.
			if (!context.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals((short) 0, (short) 0, 4))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		/// <summary>
		/// Returns the total number of bytes written, including the outer tag and length when
		/// explicit is true.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			int elementLength;

			if (sifreliVeri != null)
			{
				elementLength = sifreliVeri.encode(buffer, true);
				length += elementLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(Strings[2]);
			}

			if (sifreliAnahtar != null)
			{
				elementLength = sifreliAnahtar.encode(buffer, true);
				length += elementLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(Strings[0]);
			}

			if (@explicit)
			{
				// The outer length covers the two encoded fields summed above.
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		/// <summary>
		/// Nested fields print one level deeper, null fields are skipped, and the closing brace
		/// goes at the caller's level.
		/// </summary>
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + Strings[1]);
			if (sifreliAnahtar != null)
			{
				sifreliAnahtar.print(_out, Strings[0], _level + 1);
			}
			if (sifreliVeri != null)
			{
				sifreliVeri.print(_out, Strings[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Deserialization constructor that passes all state restoration to the base type.
		/// </summary>
		protected RALDEVIASifreliVeri(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

	}
}
