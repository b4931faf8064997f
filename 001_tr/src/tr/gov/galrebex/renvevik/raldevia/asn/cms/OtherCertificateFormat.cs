/*
 * Holds an object identifier (otherCertFormat) and an open-type value (otherCert), and converts
 * the pair to and from BER through the Asn1Type runtime. decode reads the identifier and then the
 * open type within the element's length. encode writes them in reverse field order and then wraps
 * them with the outer tag azl. print writes an indented block. Fields may be null after Reset or
 * construction; encode then throws, while print skips them.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class OtherCertificateFormat : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier otherCertFormat;

		public Asn1OpenType otherCert;

		/// <summary>
		/// Filled by the static constructor. Entry 0 names otherCertFormat and entry 1 names
		/// otherCert in errors and print output; entry 2 follows the variable name on print's
		/// opening line.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OtherCertificateFormat()
		{
			this.Reset();
		}

		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, matchTag checks the outer tag azl and returns the content length;
			// otherwise the caller has already read the tag and passes implicitLength.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Clearing first means a failed decode keeps no values from an earlier decode.
			this.Reset();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();

			// The first element must carry the tag 0,0,6; if it does not, decoding stops with A[0]
			// naming the missing field.
			if (!context.matchElemTag(0, 0, 6, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, OtherCertificateFormat.A[0]);
			}
			this.otherCertFormat = new Asn1ObjectIdentifier();
			this.otherCertFormat.decode(buffer, true, elemLength.value);

			// Reaching the end of the content after the identifier means the required otherCert is
			// absent.
			if (context.expired())
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			this.otherCert = new Asn1OpenType();
			this.otherCert.decode(buffer, true, 0);

			// A further element with the identifier's tag would put fields out of order, so it is
			// rejected; other trailing elements are left unread.
			if (!context.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(0, 0, 6))
				{
					throw new Asn1SeqOrderException();
				}
			}

			// When the outer length came back as -9999, the closing tag azk must also be matched
			// after the fields.
			if (@explicit && length == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		[IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Each field returns its byte count, and their sum is the content length wrapped by
			// the header; for example, 7 bytes from otherCert plus 5 from otherCertFormat give 12
			// before the tag.
			int length = 0;

			if (this.otherCert == null)
			{
				throw new Asn1MissingRequiredException(OtherCertificateFormat.A[1]);
			}
			length += this.otherCert.encode(buffer, true);

			if (this.otherCertFormat == null)
			{
				throw new Asn1MissingRequiredException(OtherCertificateFormat.A[0]);
			}
			length += this.otherCertFormat.encode(buffer, true);

			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		public virtual void Reset()
		{
			this.otherCertFormat = null;
			this.otherCert = null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OtherCertificateFormat(Asn1ObjectIdentifier otherCertFormat_, Asn1OpenType otherCert_)
		{
			// Arguments are stored as given, including null.
			this.otherCertFormat = otherCertFormat_;
			this.otherCert = otherCert_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OtherCertificateFormat(int[] otherCertFormat_, Asn1OpenType otherCert_)
		{
			this.otherCertFormat = new Asn1ObjectIdentifier(otherCertFormat_);
			this.otherCert = otherCert_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// Prints the name with A[2], then each non-null field one level deeper, then a closing
			// brace at the original level.
			this.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(OtherCertificateFormat.A[2]).toString());
			if (this.otherCertFormat != null)
			{
				this.otherCertFormat.print(_out, OtherCertificateFormat.A[0], _level + 1);
			}
			if (this.otherCert != null)
			{
				this.otherCert.print(_out, OtherCertificateFormat.A[1], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		private static string DecodeString(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				// Each character is XORed with a mask picked by its position modulo 5, cycling 18,
				// 22, 71, 53, 48; position 7, for instance, uses 71.
				switch (index % 5)
				{
					case 0:
						mask = 18;
						break;
					case 1:
						mask = 22;
						break;
					case 2:
						mask = 71;
						break;
					case 3:
						mask = 53;
						break;
					default:
						mask = 48;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			// Interning lets equal results share one instance.
			return string.Intern(new string(chars));
		}

		static OtherCertificateFormat()
		{
			string[] array = new string[3];
			array[0] = OtherCertificateFormat.DecodeString("}b/PBQs5Av}d*TD");
			array[1] = OtherCertificateFormat.DecodeString("}b/PBQs5A");
			array[2] = OtherCertificateFormat.DecodeString("2m");
			OtherCertificateFormat.A = array;
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		/// <summary>
		/// Passes info and context straight to the base type and sets no fields itself.
		/// </summary>
		[HideFromJava]
		protected OtherCertificateFormat(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
