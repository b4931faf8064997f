/*
 * Holds a two-element ASN.1 structure, a certificate content template followed by an octet-string
 * signature, and converts it to and from BER through the asn1j runtime. decode reads the elements
 * in order into the public fields, and encode writes them back. print dumps them as nested text.
 * The static constructor fills the shared DefaultTag and Texts table before any instance code
 * runs; TAG exposes that tag.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
	[global::System.Serializable]
	public class SelfDescCVC : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		
		private const long serialVersionUID = 55L;
		
		/// <summary>
		/// Assigned once in the static constructor; decode and encode only use it when explicit_ is
		/// true.
		/// </summary>
		internal static global::com.garlabex.asn1j.runtime.Asn1Tag DefaultTag;
		
		// Read by the cvc types' encode/decode: nonzero rejects every required element; never set, so 0.
		internal static int RequiredCheckMode;
		
		public global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.CertContentTemplate certContentTemplate;
		
		public global::com.garlabex.asn1j.runtime.Asn1OctetString signature;
		
		/// <summary>
		/// Entries 0 and 1 label signature and certContentTemplate in missing-element errors and
		/// print; entry 2 follows varName in print's header line.
		/// </summary>
		private static readonly string[] Texts;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SelfDescCVC()
		    : base()
		{
			
			this.init();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool explicit_, int implicitLength)
		{
			// With explicit_, the outer tag is matched and its length read; otherwise the caller
			// supplies the length of the already-consumed tag.
			int length = explicit_
			    ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.DefaultTag)
			    : implicitLength;
			// Clears both fields first, so values from an earlier decode on this instance don't
			// survive.
			this.init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder elemLength = new global::com.garlabex.asn1j.runtime.IntHolder();
			
			if (!context.matchElemTag(64, 32, 78, elemLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.Texts[1]);
			}
			this.certContentTemplate = new global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.CertContentTemplate();
			// The template is decoded with explicit_ true, so it matches its own tag again after
			// matchElemTag has found it.
			this.certContentTemplate.decode(buffer, true, elemLength.value);
			
			if (!context.matchElemTag(64, 0, 55, elemLength, true))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.Texts[0]);
			}
			// Counts the bytes the signature decode consumes so they can be checked against its
			// declared length.
			int byteCount = buffer.getByteCount();
			this.signature = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
			this.signature.decode(buffer, false, elemLength.value);
			int decodedLength = buffer.getByteCount() - byteCount;
			// -9999 skips the check. Example: a declared length of 64 passes only if exactly 64
			// bytes were read; 63 throws.
			if (decodedLength != elemLength.value && elemLength.value != -9999)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
			
			// If content remains and the next tag repeats either element, the elements are
			// duplicated or out of order. Any other trailing tag is not checked here.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(64, 32, 78) || nextTag.equals(64, 0, 55))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
			
			// A -9999 outer length means the contents end with an end-of-contents marker, which
			// must be consumed here.
			if (explicit_ && length == -9999)
			{
				global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.EndOfContents);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool explicit_)
		{
			// Content is written in reverse of decode order, with each tag and length added after
			// its content. The outer tag is written last yet must come first, so the buffer grows
			// from its end.
			int length = 0;
			int elemLength;
			
			// A null field is accepted by the constructors but rejected here with an
			// Asn1MissingRequiredException.
			if (this.signature == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.Texts[0]);
			}
			elemLength = this.signature.encode(buffer, false);
			// The signature's tag and length bytes are added to its content length, giving the
			// element's full size.
			elemLength += buffer.encodeTagAndLength(64, 0, 55, elemLength);
			length += elemLength;
			
			if (this.certContentTemplate == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.Texts[1]);
			}
			// The template writes its own tag because explicit_ is true.
			elemLength = this.certContentTemplate.encode(buffer, true);
			length += elemLength;
			
			if (explicit_)
			{
				length += buffer.encodeTagAndLength(global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.DefaultTag, length);
			}
			// Returns the total bytes written, including the outer tag only when explicit_ was
			// set.
			return length;
		}
		
		public virtual void init()
		{
			this.certContentTemplate = null;
			this.signature = null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SelfDescCVC(global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.CertContentTemplate certContentTemplate_, global::com.garlabex.asn1j.runtime.Asn1OctetString signature_)
		    : base()
		{
			
			// Neither argument is checked for null; encode is where a null value fails.
			this.certContentTemplate = certContentTemplate_;
			this.signature = signature_;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SelfDescCVC(global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.CertContentTemplate certContentTemplate_, byte[] signature_)
		    : base()
		{
			
			this.certContentTemplate = certContentTemplate_;
			// Wraps the raw bytes in an Asn1OctetString so encode and print treat them like a
			// decoded signature.
			this.signature = new global::com.garlabex.asn1j.runtime.Asn1OctetString(signature_);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream out_, string varName, int level)
		{
			// Null fields are left out of the output. Nested fields print one level deeper, and
			// the closing brace returns to the original level.
			this.indent(out_, level);
			out_.println(new global::java.lang.StringBuilder().append(varName).append(global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.Texts[2]).toString());
			if (this.certContentTemplate != null)
			{
				this.certContentTemplate.print(out_, global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.Texts[1], level + 1);
			}
			if (this.signature != null)
			{
				this.signature.print(out_, global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.Texts[0], level + 1);
			}
			this.indent(out_, level);
			out_.println("}");
		}
		
		private static string Reveal(string hidden)
		{
			char[] chars = hidden.ToCharArray();
			// Each character is XORed with one of five masks, chosen by index modulo 5. For
			// example, index 7 gives 7 % 5 = 2, so mask 105. The result is interned.
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 28;
					break;
				case 1:
					mask = 84;
					break;
				case 2:
					mask = 105;
					break;
				case 3:
					mask = 37;
					break;
				default:
					mask = 76;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		static SelfDescCVC()
		{
			
			global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.Texts = new string[3]
			    {
			        global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.Reveal("o=\u000EK-h!\u001B@"),
			        global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.Reveal("\u007F1\u001BQ\u000Fs:\u001D@\"h\0\u000CH<p5\u001D@"),
			        global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.Reveal("</")
			    };
			global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.DefaultTag = new global::com.garlabex.asn1j.runtime.Asn1Tag(64, 32, 33);
			// Passes KeyBlob to the runtime's setKey when the class is initialised, before any
			// instance exists.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.EncodedKeyData.KeyBlob);
		}
		
		/// <summary>
		/// Hands both arguments to the base constructor and sets no fields itself.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected SelfDescCVC(global::System.Runtime.Serialization.SerializationInfo A_1, global::System.Runtime.Serialization.StreamingContext A_2)
		    : base(A_1, A_2)
		{
			
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.garlabex.asn1j.runtime.Asn1Tag TAG
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.asn.cvc.SelfDescCVC.DefaultTag;
			}
		}
	}
}
