/*
 * Models a three-field ASN.1 SEQUENCE with a required object identifier and two optional
 * DirectoryString values, and converts it to and from BER through the asn1j runtime. decode reads
 * the fields in order, rejects a missing identifier and rejects a known tag found after the fields
 * were read. encode writes them in the reverse order and can add the outer SEQUENCE header. print
 * writes a nested text dump. The fields are public and shared by all three paths, so callers may
 * set them directly between calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;


namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class CommitmentType : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitStaticState()
		{
		}

		/// <summary>
		/// Resets every field to null so that decoding into a reused instance cannot keep values
		/// from an earlier decode.
		/// </summary>
		public virtual void init()
		{
			identifier = null;
			fieldOfApplication = null;
			semantics = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommitmentType()
		{
			
			this.init();
		}

		/// <summary>
		/// Stores the arguments as given; passing a null identifier is accepted here but makes
		/// encode throw later.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommitmentType(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier identifier_, DirectoryString fieldOfApplication_, DirectoryString semantics_)
		{
			
			this.identifier = identifier_;
			this.fieldOfApplication = fieldOfApplication_;
			this.semantics = semantics_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommitmentType(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier identifier_)
		{
			
			this.identifier = identifier_;
		}

		/// <summary>
		/// The int array is wrapped in a new Asn1ObjectIdentifier, so each constructor that takes
		/// an array always leaves identifier non-null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommitmentType(int[] identifier_, DirectoryString fieldOfApplication_, DirectoryString semantics_)
		{
			
			this.identifier = new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(identifier_);
			this.fieldOfApplication = fieldOfApplication_;
			this.semantics = semantics_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommitmentType(int[] identifier_)
		{
			
			this.identifier = new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(identifier_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the outer SEQUENCE tag is matched and its length is taken from the
			// buffer; otherwise the caller supplies the content length.
			int length_value = @explicit
				? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.SEQ)
				: implicitLength;
			this.init();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length_value);
			com.garlabex.asn1j.runtime.IntHolder length = new com.garlabex.asn1j.runtime.IntHolder();

			// The tag class 0, form 0 and number 6 is the universal OBJECT IDENTIFIER tag, and
			// this element is required.
			if (context.matchElemTag(0, 0, 6, length, false))
			{
				this.identifier = new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
				this.identifier.decode(buffer, true, length.value);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Texts[2]);
			}

			// Class 128 with form 32 is a constructed context-specific tag, so [0] is
			// fieldOfApplication and [1] is semantics.
			if (context.matchElemTag(128, 32, 0, length, true))
			{
				this.fieldOfApplication = new DirectoryString();
				this.fieldOfApplication.decode(buffer, true, length.value);
			}

			if (context.matchElemTag(128, 32, 1, length, true))
			{
				// The byte count before and after decoding gives the bytes consumed. For example,
				// a declared length of 12 with 10 bytes consumed throws, unless the length is
				// -9999.
				int length_actual = buffer.getByteCount();
				this.semantics = new DirectoryString();
				this.semantics.decode(buffer, true, length.value);
				int length_actual2 = buffer.getByteCount() - length_actual;
				if (length_actual2 != length.value && length.value != -9999)
				{
					throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}

			// If unread content begins with one of the three field tags, that field appeared out
			// of order or was repeated.
			if (!context.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag subId = buffer.peekTag();
				if (subId.equals(0, 0, 6) || subId.equals(128, 32, 0) || subId.equals(128, 32, 1))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are written last-to-first, the reverse of the order decode reads them. Each
			// optional field adds its content length plus the size of its context tag and length.
			int total_length = 0;
			if (this.semantics != null)
			{
				int data_length = this.semantics.encode(buffer, true);
				data_length += buffer.encodeTagAndLength(128, 32, 1, data_length);
				total_length += data_length;
			}
			if (this.fieldOfApplication != null)
			{
				int data_length = this.fieldOfApplication.encode(buffer, true);
				data_length += buffer.encodeTagAndLength(128, 32, 0, data_length);
				total_length += data_length;
			}
			// The identifier is encoded with its own tag. A null identifier throws only after the
			// optional fields are already in the buffer.
			if (this.identifier != null)
			{
				int data_length = this.identifier.encode(buffer, true);
				total_length += data_length;
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Texts[2]);
			}
			if (@explicit)
			{
				// The SEQUENCE header length is added to the total, so the return value covers all
				// bytes this call wrote.
				total_length += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.SEQ, total_length);
			}
			return total_length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			base.indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(Texts[3]).toString());
			if (this.identifier != null)
			{
				this.identifier.print(_out, Texts[2], _level + 1);
			}
			if (this.fieldOfApplication != null)
			{
				this.fieldOfApplication.print(_out, Texts[0], _level + 1);
			}
			if (this.semantics != null)
			{
				this.semantics.print(_out, Texts[1], _level + 1);
			}
			base.indent(_out, _level);
			_out.println("}");
		}

		static CommitmentType()
		{
			Texts = new string[]
			{
				Unscramble(""),
				Unscramble(""),
				Unscramble(""),
				Unscramble("+\u0004")
			};
			// Runs once when the type initializes and passes SignaturePolicyConstants.EncodedData
			// to Asn1Type.setKey.
			com.garlabex.asn1j.runtime.Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		/// <summary>
		/// XORs each character with a key picked by its index modulo 5. For example, index 7 gives
		/// 7 % 5 = 2, so the key is 27. The result is interned.
		/// </summary>
		private static string Unscramble(string value)
		{
			char[] chars = value.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 11;
					break;
				case 1:
					key = 127;
					break;
				case 2:
					key = 27;
					break;
				case 3:
					key = 109;
					break;
				default:
					key = 57;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected CommitmentType(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public com.garlabex.asn1j.runtime.Asn1ObjectIdentifier identifier;

		public DirectoryString fieldOfApplication;

		public DirectoryString semantics;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] Texts;
	}
}
