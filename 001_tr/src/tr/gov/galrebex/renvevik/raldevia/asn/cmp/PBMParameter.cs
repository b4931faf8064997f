/*
 * Holds a salt octet string, two algorithm identifiers and an iteration count, and converts them
 * to and from a BER SEQUENCE. Decoding reads the elements in fixed order into the fields. Encoding
 * writes the fields last to first into a buffer. Printing writes them as an indented tree.
 * Exceptions and printed output take their element names from a static label table that the static
 * constructor builds once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using IKVM.Attributes;

using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class PBMParameter : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		
		public global::com.garlabex.asn1j.runtime.Asn1OctetString salt;
		
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier owf;
		
		public global::com.garlabex.asn1j.runtime.Asn1Integer iterationCount;
		
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier mac;

		/// <summary>
		/// Five strings built by the static constructor. Indexes 0 to 3 name owf, salt,
		/// iterationCount and mac in exceptions and printed output. Index 4 follows the variable
		/// name in print's header line.
		/// </summary>
		private static string[] Labels;

		[SpecialName]
		public static void EmptyStaticInit()
		{
		}
		
		public PBMParameter()
		{
			this.init();
		}

		/// <summary>
		/// Sets every field to null. decode calls it first, so fields from an earlier decode never
		/// survive into a partial result.
		/// </summary>
		public virtual void init()
		{
			this.salt = null;
			this.owf = null;
			this.iterationCount = null;
			this.mac = null;
		}

		/// <summary>
		/// Stores the given objects unchecked; a null stored here makes encode throw.
		/// </summary>
		public PBMParameter(global::com.garlabex.asn1j.runtime.Asn1OctetString salt_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier owf_, global::com.garlabex.asn1j.runtime.Asn1Integer iterationCount_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier mac_)
		{
			this.salt = salt_;
			this.owf = owf_;
			this.iterationCount = iterationCount_;
			this.mac = mac_;
		}

		/// <summary>
		/// Wraps the raw bytes and the long in their ASN.1 types.
		/// </summary>
		public PBMParameter(byte[] salt_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier owf_, long iterationCount_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier mac_)
		{
			this.salt = new Asn1OctetString(salt_);
			this.owf = owf_;
			this.iterationCount = new Asn1Integer(iterationCount_);
			this.mac = mac_;
		}

		[HideFromJava]
		protected PBMParameter(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool skipCheck = CMPCertificate.SkipLoopCheck;
			// When explicit, matchTag consumes the SEQUENCE tag and returns its content length.
			// Otherwise the caller has already read the tag and supplies the length.
			int length = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE)
				: implicitLength;
			this.init();
			// The context limits element matching to that many content bytes.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();

			// Universal primitive tag 4 is OCTET STRING. Elements must appear in this fixed order,
			// and a missing one throws with its label.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, Labels[1]);
			}
			this.salt = new Asn1OctetString();
			this.salt.decode(buffer, true, intHolder.value);
			if (skipCheck)
			{
				throw new Asn1MissingRequiredException(buffer, Labels[1]);
			}

			// Constructed universal tag 16 is SEQUENCE, the form an AlgorithmIdentifier is decoded
			// from.
			if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}
			this.owf = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
			this.owf.decode(buffer, true, intHolder.value);
			if (skipCheck)
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}

			// Universal primitive tag 2 is INTEGER.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, Labels[2]);
			}
			this.iterationCount = new Asn1Integer();
			this.iterationCount.decode(buffer, true, intHolder.value);
			if (skipCheck)
			{
				throw new Asn1MissingRequiredException(buffer, Labels[2]);
			}

			if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, Labels[3]);
			}
			this.mac = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
			this.mac.decode(buffer, true, intHolder.value);
			if (skipCheck)
			{
				throw new Asn1MissingRequiredException(buffer, Labels[3]);
			}

			// Leftover content is rejected only when its next tag matches one of this type's
			// element tags, marking an element out of order. Other trailing elements are left
			// unread.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 4) || asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool skipCheck = CMPCertificate.SkipLoopCheck;
			int num3 = 0;
			int num4;

			// The buffer fills from its end backwards, so elements are written last to first: mac
			// before salt, with the sequence header after them all.
			if (this.mac != null)
			{
				num4 = this.mac.encode(buffer, true);
				num3 += num4;
			}
			if (this.mac == null || skipCheck)
			{
				throw new Asn1MissingRequiredException(Labels[3]);
			}

			if (this.iterationCount != null)
			{
				num4 = this.iterationCount.encode(buffer, true);
				num3 += num4;
			}
			if (this.iterationCount == null || skipCheck)
			{
				throw new Asn1MissingRequiredException(Labels[2]);
			}

			if (this.owf != null)
			{
				num4 = this.owf.encode(buffer, true);
				num3 += num4;
			}
			if (this.owf == null || skipCheck)
			{
				throw new Asn1MissingRequiredException(Labels[0]);
			}

			if (this.salt != null)
			{
				num4 = this.salt.encode(buffer, true);
				num3 += num4;
			}
			if (this.salt == null || skipCheck)
			{
				throw new Asn1MissingRequiredException(Labels[1]);
			}

			if (@explicit)
			{
				// Adds the header's length to the content length. For example, 40 content bytes
				// take a one-byte SEQUENCE tag and a one-byte short-form length, so 42 is
				// returned.
				num3 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, num3);
			}
			return num3;
		}

		/// <summary>
		/// Prints the name line, then each non-null field one level deeper, then a closing brace at
		/// the original level.
		/// </summary>
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(Labels[4]).toString());
			if (this.salt != null)
			{
				this.salt.print(_out, Labels[1], _level + 1);
			}
			if (this.owf != null)
			{
				this.owf.print(_out, Labels[0], _level + 1);
			}
			if (this.iterationCount != null)
			{
				this.iterationCount.print(_out, Labels[2], _level + 1);
			}
			if (this.mac != null)
			{
				this.mac.print(_out, Labels[3], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Runs once before the type is first used. It fills Labels and passes a key from
		/// CmpKeyHolder to Asn1Type.setKey.
		/// </summary>
		static PBMParameter()
		{
			string[] labels = new string[5];
			labels[0] = Reveal("}\u001B7");
			labels[1] = Reveal("a\r=(");
			labels[2] = Reveal("=|to{\"");
			labels[3] = Reveal("\u007F\r2");
			labels[4] = Reveal("2\u0017");
			Labels = labels;
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CmpKeyHolder.Key2);
		}

		/// <summary>
		/// XORs each character with a value picked by its position modulo 5, so the five values
		/// repeat along the string. For example, index 7 gives 7 % 5 = 2 and uses 81. The result is
		/// interned, so equal labels share one instance.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int ch;
				switch (index % 5)
				{
				case 0:
					ch = 18;
					break;
				case 1:
					ch = 108;
					break;
				case 2:
					ch = 81;
					break;
				case 3:
					ch = 92;
					break;
				default:
					ch = 103;
					break;
				}
				chars[index] = (char)(chars[index] ^ ch);
			}
			return string.Intern(new string(chars));
		}
	}
}
