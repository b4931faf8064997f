/*
 * Holds four fields as an ASN.1 SEQUENCE and converts them to and from BER. decode reads them in a
 * fixed order and throws when any of them is missing. encode writes them last to first, then
 * prefixes the SEQUENCE header. print dumps them as an indented tree. Every field name used in
 * errors and printout comes from the static labels table, which Unscramble fills once when the
 * type initializes.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs10
{

	[Serializable]
	public class CertificationRequestInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		private static string[] labels;

		public Asn1Integer version;

		public Name subject;

		public SubjectPublicKeyInfo subjectPKInfo;

		public Attributes attributes;

		static CertificationRequestInfo()
		{
			labels = new string[5]
			{
				Unscramble("4[\\82-P"),
				Unscramble("1KL!>!J~\0\u0012,XA"),
				Unscramble("bE"),
				Unscramble("1KL!>!J"),
				Unscramble("#JZ92 KZ.(")
			};
			Asn1Type.setKey(Pkcs10Constants.DataBlock);
		}

		/// <summary>
		/// Restores each label by XORing every character with a mask chosen by its index mod 5, so
		/// the character at index 7 uses mask 46. The result is interned.
		/// </summary>
		private static string Unscramble(string value)
		{
			char[] chars = value.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 66;
					break;
				case 1:
					mask = 62;
					break;
				case 2:
					mask = 46;
					break;
				case 3:
					mask = 75;
					break;
				default:
					mask = 91;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		public CertificationRequestInfo(long version_, Name subject_, SubjectPublicKeyInfo subjectPKInfo_, Attributes attributes_)
		{
			version = new Asn1Integer(version_);
			subject = subject_;
			subjectPKInfo = subjectPKInfo_;
			attributes = attributes_;
		}

		public CertificationRequestInfo()
		{
			init();
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is true, the SEQUENCE tag must match and its length bounds the decode
			// context; otherwise the caller's implicit length is used.
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQ) : implicitLength;
			// Clears the fields so that values from an earlier decode on this object are not kept.
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();

			// Universal primitive tag 2 is INTEGER. Each required field throws with its label when
			// its tag is not next.
			if (context.matchElemTag(0, 0, 2, elemLength, false))
			{
				version = new Asn1Integer();
				version.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, labels[0]);
			}

			// Subject and subjectPKInfo both expect a universal constructed SEQUENCE (tag 16), so
			// only their order tells them apart.
			if (context.matchElemTag(0, 32, 16, elemLength, false))
			{
				subject = new Name();
				subject.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, labels[3]);
			}

			if (context.matchElemTag(0, 32, 16, elemLength, false))
			{
				subjectPKInfo = new SubjectPublicKeyInfo();
				subjectPKInfo.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, labels[1]);
			}

			// Attributes sit under context-specific constructed tag [0] with implicit tagging, so
			// the inner decode is passed false. The bytes it consumes must equal the tag's length,
			// unless that length is -9999.
			if (context.matchElemTag(128, 32, 0, elemLength, true))
			{
				int byteCount = buffer.getByteCount();
				attributes = new Attributes();
				attributes.decode(buffer, false, elemLength.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, labels[4]);
			}

			// Leftover content that starts with one of the expected tags means a field is repeated
			// or out of order.
			if (!context.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 2) || asn1Tag.equals(0, 32, 16) || asn1Tag.equals(128, 32, 0))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are encoded in reverse of decode order, attributes first and version last,
			// and their summed lengths size the SEQUENCE header added at the end.
			int total = 0;
			int len;

			if (attributes == null)
			{
				throw new Asn1MissingRequiredException(labels[4]);
			}
			len = attributes.encode(buffer, false);
			// Attributes were encoded without their own tag, so the [0] tag and length are added
			// here and counted in len.
			len += buffer.encodeTagAndLength(128, 32, 0, len);
			total += len;

			if (subjectPKInfo == null)
			{
				throw new Asn1MissingRequiredException(labels[1]);
			}
			len = subjectPKInfo.encode(buffer, true);
			total += len;

			if (subject == null)
			{
				throw new Asn1MissingRequiredException(labels[3]);
			}
			len = subject.encode(buffer, true);
			total += len;

			if (version == null)
			{
				throw new Asn1MissingRequiredException(labels[0]);
			}
			len = version.encode(buffer, true);
			total += len;

			if (@explicit)
			{
				total += buffer.encodeTagAndLength(Asn1Tag.SEQ, total);
			}
			return total;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + labels[2]);
			if (version != null)
			{
				version.print(_out, labels[0], _level + 1);
			}
			if (subject != null)
			{
				subject.print(_out, labels[3], _level + 1);
			}
			if (subjectPKInfo != null)
			{
				subjectPKInfo.print(_out, labels[1], _level + 1);
			}
			if (attributes != null)
			{
				attributes.print(_out, labels[4], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Nulls every field. Because the default constructor calls this, encode on a fresh object
		/// throws for attributes first, since that field is checked first.
		/// </summary>
		public virtual void init()
		{
			version = null;
			subject = null;
			subjectPKInfo = null;
			attributes = null;
		}

		public CertificationRequestInfo(Asn1Integer version_, Name subject_, SubjectPublicKeyInfo subjectPKInfo_, Attributes attributes_)
		{
			version = version_;
			subject = subject_;
			subjectPKInfo = subjectPKInfo_;
			attributes = attributes_;
		}

		[HideFromJava]
		protected CertificationRequestInfo(SerializationInfo A_0, StreamingContext A_1) : base(A_0, A_1)
		{
		}
	}
}
