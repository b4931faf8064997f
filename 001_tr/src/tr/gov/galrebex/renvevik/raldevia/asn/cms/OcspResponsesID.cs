/*
 * Maps an ASN.1 SEQUENCE, holding a required OcspIdentifier and an optional OtherHash, to and from
 * BER through the asn1j runtime. decode resets the fields with init, gets the content length,
 * reads the identifier and then reads the hash only if the next tag can begin one. encode writes
 * the same content in reverse order and adds the SEQUENCE header last. print writes the fields
 * that are set as an indented tree. A static constructor fills the shared ElementNames table,
 * which errors and printing use, and passes key data to Asn1Type.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	///<summary><p>ASN.1 definition is as follows:
	///<blockquote><pre>
	/// OcspResponsesID ::= SEQUENCE {
	///    ocspIdentifier   OcspIdentifier,
	///    ocspRepHash      OtherHash OPTIONAL }
	///</pre></blockquote></p></summary>

	[global::System.Serializable]
	public class OcspResponsesID : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		public OcspIdentifier ocspIdentifier;
		public OtherHash ocspRepHash;
		/// <summary>
		/// Shared by all instances. Index 0 names the identifier in missing-element errors and in
		/// printing, index 1 follows the variable name in the print header, and index 2 names the
		/// hash.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static readonly string[] ElementNames;
		/// <summary>
		/// Clears both fields so that a reused instance keeps no hash from an earlier decode when
		/// the new input leaves it out.
		/// </summary>
		public virtual void init()
		{
			ocspIdentifier = null;
			ocspRepHash = null;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OcspResponsesID()
		{
			init();
		}

		///<summary><p>Constructor that accepts all sequence elements.</p></summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OcspResponsesID(OcspIdentifier ocspIdentifier_, OtherHash ocspRepHash_)
		{
			ocspIdentifier = ocspIdentifier_;
			ocspRepHash = ocspRepHash_;
		}
		/// <summary>
		/// Leaves ocspRepHash null, so encode omits the optional hash.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OcspResponsesID(OcspIdentifier ocspIdentifier_)
		{
			ocspIdentifier = ocspIdentifier_;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the outer SEQUENCE tag is checked and its length read. Otherwise the
			// caller has already consumed the tag and supplies the content length.
			int length = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.Sequence)
				: implicitLength;
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder elemLength = new global::com.garlabex.asn1j.runtime.IntHolder();

			// The first element must carry a universal constructed SEQUENCE tag (class 0, form 32,
			// number 16), and its length is stored in elemLength. Anything else means the required
			// identifier is absent.
			if (!context.matchElemTag(0, 32, 16, elemLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
			}
			ocspIdentifier = new OcspIdentifier();
			ocspIdentifier.decode(buffer, true, elemLength.value);
			if (CMSVersion.ValidationFlag != 0)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
			}

			// The context expires once the outer length is consumed, so a sequence with only the
			// identifier ends here.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				// The hash is decoded only when the next tag fits one of OtherHash's alternatives,
				// an OCTET STRING (0, 0, 4) or a SEQUENCE. Any other tag leaves it null.
				if (tag.equals(0, 0, 4) || tag.equals(0, 32, 16))
				{
					ocspRepHash = new OtherHash();
					ocspRepHash.decode(buffer, true, elemLength.value);
				}
			}

			// A further SEQUENCE tag still inside the length is reported as an element out of
			// order.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Elements are encoded in reverse sequence order and the header last, which matches a
			// buffer that is filled from its end, so the summed lengths cover the content.
			int length = 0;
			if (ocspRepHash != null)
			{
				length += ocspRepHash.encode(buffer, true);
			}
			if (ocspIdentifier == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);
			}
			length += ocspIdentifier.encode(buffer, true);
			if (CMSVersion.ValidationFlag != 0)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);
			}
			// The tag and length prefix is added only when explicit. The returned count then
			// includes it.
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.Sequence, length);
			}
			return length;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// The header line is the variable name followed by ElementNames[1]. Each set element
			// follows one level deeper, and a brace at the original level closes the block.
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(ElementNames[1]).toString());
			if (ocspIdentifier != null)
			{
				ocspIdentifier.print(_out, ElementNames[0], _level + 1);
			}
			if (ocspRepHash != null)
			{
				ocspRepHash.print(_out, ElementNames[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		static OcspResponsesID()
		{
			ElementNames = new string[]
			{
				Unscramble(""),
				Unscramble("La"),
				Unscramble("")
			};
			// Runs once before any instance is used, so ElementNames and the key are ready for
			// every encode, decode and print.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
		}
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				// The mask cycles through five values by position. For example, index 7 gives 7 %
				// 5 = 2 and so uses mask 123. Because XOR undoes itself, applying the same masks
				// twice restores the input.
				switch (index % 5)
				{
				case 0:
					mask = 108;
					break;
				case 1:
					mask = 26;
					break;
				case 2:
					mask = 123;
					break;
				case 3:
					mask = 43;
					break;
				default:
					mask = 93;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			// Interning makes equal results share a single string instance.
			return string.Intern(new string(chars));
		}
		[global::IKVM.Attributes.HideFromJava]
		protected OcspResponsesID(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e) : base(d, e)
		{
		}
	}
}
