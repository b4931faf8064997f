/*
 * Represents an ASN.1 SEQUENCE of three required elements and converts it to and from BER with the
 * asn1j runtime: an object identifier followed by two octet strings. decode reads the elements
 * strictly in order and throws when one is missing. encode writes them last-to-first and then the
 * SEQUENCE header. print dumps whichever fields are set as an indented tree. All three share
 * elementNames, a static table filled once by the static constructor, for error messages and
 * printed labels.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[global::System.Serializable]
	public class ContentReference : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		public global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier contentType;

		public global::com.garlabex.asn1j.runtime.Asn1OctetString signedContentIdentifier;

		public global::com.garlabex.asn1j.runtime.Asn1OctetString originatorSignatureValue;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static readonly string[] elementNames;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ContentReference()
		{
			init();
		}

		/// <summary>
		/// Clears all three fields. decode calls this first, so a decode that throws partway leaves
		/// the earlier fields filled and the later ones null.
		/// </summary>
		public virtual void init()
		{
			contentType = null;
			signedContentIdentifier = null;
			originatorSignatureValue = null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ContentReference(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier contentType_, com.garlabex.asn1j.runtime.Asn1OctetString signedContentIdentifier_, com.garlabex.asn1j.runtime.Asn1OctetString originatorSignatureValue_)
		{
			contentType = contentType_;
			signedContentIdentifier = signedContentIdentifier_;
			originatorSignatureValue = originatorSignatureValue_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ContentReference(int[] contentType_, byte[] signedContentIdentifier_, byte[] originatorSignatureValue_)
		{
			contentType = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(contentType_);
			signedContentIdentifier = new global::com.garlabex.asn1j.runtime.Asn1OctetString(signedContentIdentifier_);
			originatorSignatureValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString(originatorSignatureValue_);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the universal SEQUENCE tag must be present and its length is read
			// from the buffer. Otherwise the caller has already consumed an implicit tag and
			// passes the content length in.
			int length = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_SEQ) : implicitLength;
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder elementLength = new global::com.garlabex.asn1j.runtime.IntHolder();

			// Class 0, form 0, tag 6 is a universal primitive OBJECT IDENTIFIER, and it must come
			// first.
			if (!context.matchElemTag(0, 0, 6, elementLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, elementNames[2]);
			}
			contentType = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
			contentType.decode(buffer, true, elementLength.value);

			// Both remaining elements carry tag 4 (OCTET STRING), so only their position tells
			// them apart. Reordering these blocks would swap the values silently.
			if (!context.matchElemTag(0, 0, 4, elementLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, elementNames[1]);
			}
			signedContentIdentifier = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
			signedContentIdentifier.decode(buffer, true, elementLength.value);

			if (!context.matchElemTag(0, 0, 4, elementLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, elementNames[0]);
			}
			originatorSignatureValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
			originatorSignatureValue.decode(buffer, true, elementLength.value);

			// Content left after the three elements is rejected only if it starts with another OID
			// or OCTET STRING tag; any other trailing tag does not throw here.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 6) || asn1Tag.equals(0, 0, 4))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;

			// Elements are encoded in reverse order and the header comes after its content, which
			// fits a buffer that fills from the end backward. Each null field throws before
			// anything more is written.
			if (originatorSignatureValue == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(elementNames[0]);
			}
			length += originatorSignatureValue.encode(buffer, true);

			if (signedContentIdentifier == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(elementNames[1]);
			}
			length += signedContentIdentifier.encode(buffer, true);

			if (contentType == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(elementNames[2]);
			}
			length += contentType.encode(buffer, true);

			// Example: if the parts take 10, 20 and 11 bytes, length is 41. A 41-byte content uses
			// a one-byte tag and a one-byte short-form length, so 43 is returned.
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_SEQ, length);
			}
			return length;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// The header line is the caller's name plus elementNames[3]; the block is closed by
			// the "}" printed at the end.
			string varName = new global::java.lang.StringBuilder().append(_varName).append(elementNames[3]).toString();
			_out.println(varName);
			if (contentType != null)
			{
				contentType.print(_out, elementNames[2], _level + 1);
			}
			if (signedContentIdentifier != null)
			{
				signedContentIdentifier.print(_out, elementNames[1], _level + 1);
			}
			if (originatorSignatureValue != null)
			{
				originatorSignatureValue.print(_out, elementNames[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		private static string Unscramble(string scrambled)
		{
			char[] chars = scrambled.ToCharArray();
			// The mask repeats every five characters, chosen by index modulo 5. For example, index
			// 7 gives 7 % 5 = 2 and is XORed with 47.
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 12;
					break;
				case 1:
					mask = 12;
					break;
				case 2:
					mask = 47;
					break;
				case 3:
					mask = 91;
					break;
				default:
					mask = 20;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning makes equal names share a single string instance.
			return string.Intern(new string(chars));
		}

		static ContentReference()
		{
			string[] names = new string[4];
			names[0] = Unscramble("c~F<}bm[4f_eH5uxy]>Bm`Z>");
			names[1] = Unscramble("\u007FeH5qhO@5`ib[\u0012pib[2rei]");
			names[2] = Unscramble("ocA/qbx{\"di");
			names[3] = Unscramble(",w");
			elementNames = names;
			// Runs after elementNames is assigned, passing SecondaryBlob.Data to the runtime's
			// static setKey.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected ContentReference(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
