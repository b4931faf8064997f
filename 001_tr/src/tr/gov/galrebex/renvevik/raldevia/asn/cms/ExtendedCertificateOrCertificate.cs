/*
 * Holds one of two certificate forms as an ASN.1 CHOICE and converts it to and from BER. The
 * choice ID, set through setElement by the setters, the two-argument constructor or decode, picks
 * the branch that encode, getElemName and print follow. Decode picks the branch from the tag it
 * reads: a universal constructed SEQUENCE becomes a Certificate, and a context-specific
 * constructed [0] tag becomes an ExtendedCertificate. The static constructor fills the string
 * table A through DecryptString, and getElemName and print read names from it.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[global::System.Serializable]
	public class ExtendedCertificateOrCertificate : global::com.garlabex.asn1j.runtime.Asn1Choice
	{
		private const long serialVersionUID = 55L;
		public const byte _CERTIFICATE = 1;

		public const byte _EXTENDEDCERTIFICATE = 2;

		/// <summary>
		/// Maps the current choice ID to an entry of A: index 2 for a certificate, index 0 for an
		/// extended certificate, and index 1 for any other ID, including an unset one.
		/// </summary>
		public override string getElemName()
		{
			switch (choiceID)
			{
				case _CERTIFICATE:
				{
					return A[2];
				}

				case _EXTENDEDCERTIFICATE:
				{
					return A[0];
				}

				default:
				{
					return A[1];
				}
			}
		}

		public ExtendedCertificateOrCertificate() : base()
		{
		}

		public ExtendedCertificateOrCertificate(byte choiceId_, global::com.garlabex.asn1j.runtime.Asn1Type element_) : base()
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_certificate(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate value)
		{
			setElement(_CERTIFICATE, value);
		}

		public virtual void set_extendedCertificate(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.ExtendedCertificate value)
		{
			setElement(_EXTENDEDCERTIFICATE, value);
		}

		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">com.garlabex.asn1j.runtime.Asn1Exception
		/// 	</exception>
		/// <exception cref="java.io.IOException">java.io.IOException
		/// 	</exception>
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			global::com.garlabex.asn1j.runtime.Asn1Tag @__type = new global::com.garlabex.asn1j.runtime.Asn1Tag();
			// Marks the position before the tag so the certificate branch can rewind and let
			// Certificate read its own tag.
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(@__type);
			int totalLength = length;
			int nestedLength = buffer.getByteCount();
			// Class 0x00, form 0x20 and number 0x10 match a universal constructed SEQUENCE, which
			// is the bare certificate form.
			if (@__type.equals(0x00, 0x20, 0x10))
			{
				// Certificate is decoded with explicit set to true, so it expects its tag again,
				// and reset puts the buffer back before that tag.
				buffer.reset();
				global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate cert = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate();
				cert.decode(buffer, true, length);
				setElement(_CERTIFICATE, cert);
			}
			else if (@__type.equals(0x80, 0x20, 0x00))
			{
				global::tr.gov.galrebex.renvevik.raldevia.asn.cms.ExtendedCertificate extCert = new global::tr.gov.galrebex.renvevik.raldevia.asn.cms.ExtendedCertificate();
				// The [0] tag already read stands in for ExtendedCertificate's own tag, so only
				// its contents are decoded, with explicit false and the length just read.
				extCert.decode(buffer, false, length);
				setElement(_EXTENDEDCERTIFICATE, extCert);
				// A length of -9999 means the contents end with an end-of-contents tag, which is
				// matched and consumed here.
				if (length == -9999)
				{
					global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.EOC);
				}
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, @__type);
			}
			int bytesDecoded = buffer.getByteCount() - nestedLength;
			// For any length other than -9999, the bytes consumed since the header must equal the
			// stated length, or Asn1InvalidLengthException is raised.
			if (totalLength != -9999 && totalLength != bytesDecoded)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
		}

		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">com.garlabex.asn1j.runtime.Asn1Exception
		/// 	</exception>
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int encodedLength = 0;
			switch (choiceID)
			{
				case _CERTIFICATE:
				{
					global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate tmpCert = (global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate)this.getElement();
					// The certificate writes its own tag, so no tag is added here.
					int length = tmpCert.encode(buffer, true);
					encodedLength += length;
					break;
				}

				case _EXTENDEDCERTIFICATE:
				{
					global::tr.gov.galrebex.renvevik.raldevia.asn.cms.ExtendedCertificate extCert = (global::tr.gov.galrebex.renvevik.raldevia.asn.cms.ExtendedCertificate)this.getElement();
					int length = extCert.encode(buffer, false);
					// The extended certificate's contents are written without a tag, then the [0]
					// tag and length are added for that content length, and their size joins the
					// total.
					length += buffer.encodeTagAndLength(0x80, 0x20, 0x00, length);
					encodedLength += length;
					break;
				}

				default:
				{
					// Encoding with no element set, or with an unknown choice ID, raises this
					// exception.
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
				}
			}
			return encodedLength;
		}

		/// <summary>
		/// Prints the variable name with A[3], then the element one level deeper under its
		/// getElemName name, then a closing brace; an unset element prints only the two framing
		/// lines.
		/// </summary>
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + A[3]);
			if (element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static ExtendedCertificateOrCertificate()
		{
			// setKey is called before A is built, so it runs before any DecryptString call here.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CmsConstants.ConstantBytes);
			A = new string[]
			{
				DecryptString("}?\u0016< |\"\u0006\u001A+j3\u000B?'{&\u0016<"),
				DecryptString("\u008cbek\u0088L=v*M9\u0015.17\";¼x5\f\u00f1\u0084\u0093\u0091ÁŽ\u0085\u0093 \u0001\u009f|h\u0017/w5¡\u00ffpâ‘˜\u00b5å™—fqf,6Â²ë¤·ì“’ÒèÑðsó÷ìîß°\u00f3\u00c3\u00bf¿nA{{~6{|\u001c0#ββ ĩ"),
				DecryptString("{\"\u0010-'~.\u00018:}"),
				DecryptString("8<")
			};
		}

		private static string DecryptString(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// XORs each char with a key that cycles every five positions; for example, index 7
				// gives 7 % 5 = 2, so that char is XORed with 98.
				switch (i % 5)
				{
					case 0:
						key = 24;
						break;
					case 1:
						key = 71;
						break;
					case 2:
						key = 98;
						break;
					case 3:
						key = 89;
						break;
					default:
						key = 78;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// The result is interned, so equal decoded strings share one instance.
			return string.Intern(new string(chars));
		}

		[global::IKVM.Attributes.HideFromJava]
		protected ExtendedCertificateOrCertificate(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void Initialize()
		{
		}

		private static readonly string[] A;
	}
}
