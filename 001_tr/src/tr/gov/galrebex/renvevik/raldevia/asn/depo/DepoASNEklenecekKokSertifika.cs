/*
 * Holds the eleven required values of one ASN.1 SEQUENCE and converts it to and from BER. decode
 * reads the elements in order of context tags 0 through 10, encode writes them back from tag 10
 * down to tag 0, and print writes them out as indented text. All three look up element labels in
 * the static ElementNames table, which the static constructor fills by running each stored string
 * through Reveal. decode calls init first, so fields from an earlier message are cleared before
 * reading, and encode throws on any null field.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.depo
{
	[Serializable]
	public class DepoASNEklenecekKokSertifika : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Each of the eleven public fields is required by both decode and encode and travels under
		/// its own context tag, in declaration order, from tag 0 for kokSertifikaValue to tag 10
		/// for kokGuvenSeviyesi.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1OctetString kokSertifikaValue;
		public global::com.garlabex.asn1j.runtime.Asn1OctetString kokSertifikaHash;
		public global::com.garlabex.asn1j.runtime.Asn1BigInteger kokSerialNumber;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokIssuerName;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokSubjectName;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Time kokStartDate;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Time kokEndDate;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.KeyUsage kokKeyUsage;
		public global::com.garlabex.asn1j.runtime.Asn1OctetString kokSubjectKeyIdentifier;
		public tr.gov.galrebex.renvevik.raldevia.asn.depo.KokSertifikaTipi kokSertifikaTipi;
		public KOKGuvenSeviyesi kokGuvenSeviyesi;

		/// <summary>
		/// Filled once by the static constructor and read by decode, encode and print for exception
		/// messages and printed labels.
		/// </summary>
		private static readonly string[] ElementNames;

		static DepoASNEklenecekKokSertifika()
		{
			// Twelve slots for eleven elements: index 7 maps to no field and is used only by
			// print, as the text after the variable name on the header line.
			string[] names = new string[12];
			// The indices do not follow tag order; decode, encode and print all map tag 0 to index
			// 0, 1 to 2, 2 to 3, 3 to 9, 4 to 10, 5 to 6, 6 to 11, 7 to 8, 8 to 5, 9 to 1 and 10
			// to 4, so any change must keep all three in step.
			names[0] = Reveal("6vJ\u0002\u0017/mH7\u001B6xw0\u001E(|");
			names[1] = Reveal("6vJ\u0002\u0017/mH7\u001B6xu8\u00024");
			names[2] = Reveal("6vJ\u0002\u0017/mH7\u001B6xi0\u00015");
			names[3] = Reveal("6vJ\u0002\u0017/p@=<(tC4\0");
			names[4] = Reveal("\x446123330022376403003c1f2d0261b2");
			names[5] = Reveal("\x44612000032c272e360b010b201a19a2");
			names[6] = Reveal("\x44612002052c272e360b000b14000ca2");
			names[7] = Reveal("}b");
			names[8] = Reveal("\x44612004102c2637081640122c2d76c5");
			names[9] = Reveal("6vJ\u0018\u0001.lD#<<tD");
			names[10] = Reveal("\x44612007112c272e360b0f132f3517c5");
			names[11] = Reveal("\x7d370b2f372c753600011b0402136779");
			ElementNames = names;
			setKey(ByteTableHolder.Table);
		}

		/// <summary>
		/// Returns a string of the same length in which each char is XORed with one of five masks
		/// chosen by its position modulo 5; for example index 7 gives 7 % 5 = 2 and mask 33, and
		/// index 10 wraps back to mask 93. Because XOR with the same mask undoes itself, passing
		/// the result through again gives back the input.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 93;
						break;
					case 1:
						mask = 25;
						break;
					case 2:
						mask = 33;
						break;
					case 3:
						mask = 81;
						break;
					default:
						mask = 114;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			// Interning makes equal results share one string instance.
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The empty body still matters: calling it runs the static constructor first if it has not
		/// run yet, and NoInlining keeps the call from being removed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Sets all eleven fields to null; decode and the parameterless constructor rely on this so
		/// that any field not yet read or assigned shows as missing when encode reaches it.
		/// </summary>
		public virtual void init()
		{
			kokSertifikaValue = null;
			kokSertifikaHash = null;
			kokSerialNumber = null;
			kokIssuerName = null;
			kokSubjectName = null;
			kokStartDate = null;
			kokEndDate = null;
			kokKeyUsage = null;
			kokSubjectKeyIdentifier = null;
			kokSertifikaTipi = null;
			kokGuvenSeviyesi = null;
		}

		public DepoASNEklenecekKokSertifika()
		{
			// These two assignments repeat what init does next; the new object has every field
			// null, and encode throws until all eleven are set.
			kokSertifikaTipi = null;
			kokGuvenSeviyesi = null;
			init();
		}

		/// <summary>
		/// Stores the given objects as they are, with no null check; a null argument surfaces only
		/// as Asn1MissingRequiredException when encode reaches that field.
		/// </summary>
		public DepoASNEklenecekKokSertifika(global::com.garlabex.asn1j.runtime.Asn1OctetString kokSertifikaValue_, global::com.garlabex.asn1j.runtime.Asn1OctetString kokSertifikaHash_, global::com.garlabex.asn1j.runtime.Asn1BigInteger kokSerialNumber_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokIssuerName_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokSubjectName_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Time kokStartDate_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Time kokEndDate_, tr.gov.galrebex.renvevik.raldevia.asn.x509.KeyUsage kokKeyUsage_, global::com.garlabex.asn1j.runtime.Asn1OctetString kokSubjectKeyIdentifier_, tr.gov.galrebex.renvevik.raldevia.asn.depo.KokSertifikaTipi kokSertifikaTipi_, KOKGuvenSeviyesi kokGuvenSeviyesi_)
		{
			kokSertifikaTipi = null;
			kokGuvenSeviyesi = null;
			kokSertifikaValue = kokSertifikaValue_;
			kokSertifikaHash = kokSertifikaHash_;
			kokSerialNumber = kokSerialNumber_;
			kokIssuerName = kokIssuerName_;
			kokSubjectName = kokSubjectName_;
			kokStartDate = kokStartDate_;
			kokEndDate = kokEndDate_;
			kokKeyUsage = kokKeyUsage_;
			kokSubjectKeyIdentifier = kokSubjectKeyIdentifier_;
			kokSertifikaTipi = kokSertifikaTipi_;
			kokGuvenSeviyesi = kokGuvenSeviyesi_;
		}

		/// <summary>
		/// Like the other full constructor, but the value, hash and subject key identifier arrive
		/// as byte arrays and are each wrapped in a new Asn1OctetString; the other eight arguments
		/// are stored as given.
		/// </summary>
		public DepoASNEklenecekKokSertifika(byte[] kokSertifikaValue_, byte[] kokSertifikaHash_, global::com.garlabex.asn1j.runtime.Asn1BigInteger kokSerialNumber_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokIssuerName_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Name kokSubjectName_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Time kokStartDate_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Time kokEndDate_, tr.gov.galrebex.renvevik.raldevia.asn.x509.KeyUsage kokKeyUsage_, byte[] kokSubjectKeyIdentifier_, tr.gov.galrebex.renvevik.raldevia.asn.depo.KokSertifikaTipi kokSertifikaTipi_, KOKGuvenSeviyesi kokGuvenSeviyesi_)
		{
			kokSertifikaTipi = null;
			kokGuvenSeviyesi = null;
			kokSertifikaValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString(kokSertifikaValue_);
			kokSertifikaHash = new global::com.garlabex.asn1j.runtime.Asn1OctetString(kokSertifikaHash_);
			kokSerialNumber = kokSerialNumber_;
			kokIssuerName = kokIssuerName_;
			kokSubjectName = kokSubjectName_;
			kokStartDate = kokStartDate_;
			kokEndDate = kokEndDate_;
			kokKeyUsage = kokKeyUsage_;
			kokSubjectKeyIdentifier = new global::com.garlabex.asn1j.runtime.Asn1OctetString(kokSubjectKeyIdentifier_);
			kokSertifikaTipi = kokSertifikaTipi_;
			kokGuvenSeviyesi = kokGuvenSeviyesi_;
		}

		/// <summary> Deserialize ASN.1 type from BER buffer</summary>
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer SEQUENCE tag is read here and its length replaces
			// implicitLength; otherwise the caller has already read the tag and passes the content
			// length in.
			int dataLength = implicitLength;
			if (@explicit)
			{
				dataLength = matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE);
			}
			// Runs before any element is read, so an exception part way through leaves set only
			// the elements decoded so far.
			init();

			// The context limits element matching to the dataLength bytes of this sequence, which
			// the expired check at the end relies on.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, dataLength);
			global::com.garlabex.asn1j.runtime.IntHolder lenHolder = new global::com.garlabex.asn1j.runtime.IntHolder();

			// Tag class 128 is context-specific and form 0 is primitive; each element must appear
			// at its expected position, so an absent or reordered element throws
			// Asn1MissingRequiredException carrying its ElementNames label.
			if (context.matchElemTag(128, 0, 0, lenHolder, true))
			{
				int lenStart = buffer.getByteCount();
				kokSertifikaValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				kokSertifikaValue.decode(buffer, false, lenHolder.value);
				// Compares the bytes the element actually consumed with the length from its tag
				// header and throws on a mismatch, unless the held length is -9999.
				int realLen = buffer.getByteCount() - lenStart;
				if (realLen != lenHolder.value && lenHolder.value != -9999)
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
			}

			if (context.matchElemTag(128, 0, 1, lenHolder, true))
			{
				int lenStart = buffer.getByteCount();
				kokSertifikaHash = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				kokSertifikaHash.decode(buffer, false, lenHolder.value);
				int realLen = buffer.getByteCount() - lenStart;
				if (realLen != lenHolder.value && lenHolder.value != -9999)
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[2]);
			}

			if (context.matchElemTag(128, 0, 2, lenHolder, true))
			{
				kokSerialNumber = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
				kokSerialNumber.decode(buffer, false, lenHolder.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[3]);
			}

			// Form 32 marks a constructed encoding; the Name and Time elements under tags 3 to 6
			// are matched in this form, while the other tags use primitive form 0.
			if (context.matchElemTag(128, 32, 3, lenHolder, true))
			{
				int lenStart = buffer.getByteCount();
				kokIssuerName = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Name();
				kokIssuerName.decode(buffer, false, lenHolder.value);
				int realLen = buffer.getByteCount() - lenStart;
				if (realLen != lenHolder.value && lenHolder.value != -9999)
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[9]);
			}

			if (context.matchElemTag(128, 32, 4, lenHolder, true))
			{
				int lenStart = buffer.getByteCount();
				kokSubjectName = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Name();
				kokSubjectName.decode(buffer, false, lenHolder.value);
				int realLen = buffer.getByteCount() - lenStart;
				if (realLen != lenHolder.value && lenHolder.value != -9999)
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[10]);
			}

			if (context.matchElemTag(128, 32, 5, lenHolder, true))
			{
				int lenStart = buffer.getByteCount();
				kokStartDate = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Time();
				kokStartDate.decode(buffer, false, lenHolder.value);
				int realLen = buffer.getByteCount() - lenStart;
				if (realLen != lenHolder.value && lenHolder.value != -9999)
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[6]);
			}

			if (context.matchElemTag(128, 32, 6, lenHolder, true))
			{
				int lenStart = buffer.getByteCount();
				kokEndDate = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Time();
				kokEndDate.decode(buffer, false, lenHolder.value);
				int realLen = buffer.getByteCount() - lenStart;
				if (realLen != lenHolder.value && lenHolder.value != -9999)
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[11]);
			}

			if (context.matchElemTag(128, 0, 7, lenHolder, true))
			{
				int lenStart = buffer.getByteCount();
				kokKeyUsage = new tr.gov.galrebex.renvevik.raldevia.asn.x509.KeyUsage();
				kokKeyUsage.decode(buffer, false, lenHolder.value);
				int realLen = buffer.getByteCount() - lenStart;
				if (realLen != lenHolder.value && lenHolder.value != -9999)
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[8]);
			}

			if (context.matchElemTag(128, 0, 8, lenHolder, true))
			{
				kokSubjectKeyIdentifier = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				kokSubjectKeyIdentifier.decode(buffer, false, lenHolder.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[5]);
			}

			if (context.matchElemTag(128, 0, 9, lenHolder, true))
			{
				int lenStart = buffer.getByteCount();
				// The enumerated value is read without its universal tag, since context tag 9
				// stands in its place, and KokSertifikaTipi.valueOf turns the raw integer into the
				// field's object.
				int rawVal = buffer.decodeEnumValue(global::com.garlabex.asn1j.runtime.Asn1Enumerated.EnumeratedTag, false, lenHolder.value);
				kokSertifikaTipi = KokSertifikaTipi.valueOf(rawVal);
				int realLen = buffer.getByteCount() - lenStart;
				if (realLen != lenHolder.value && lenHolder.value != -9999)
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[1]);
			}

			if (context.matchElemTag(128, 0, 10, lenHolder, true))
			{
				int lenStart = buffer.getByteCount();
				int rawVal = buffer.decodeEnumValue(global::com.garlabex.asn1j.runtime.Asn1Enumerated.EnumeratedTag, false, lenHolder.value);
				// Same pattern as tag 9, with KOKGuvenSeviyesi.valueOf mapping the raw integer for
				// the last element.
				kokGuvenSeviyesi = KOKGuvenSeviyesi.valueOf(rawVal);
				int realLen = buffer.getByteCount() - lenStart;
				if (realLen != lenHolder.value && lenHolder.value != -9999)
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[4]);
			}

			// Content left after tag 10 is checked only against the eleven known tags: a repeat of
			// any of them counts as an ordering error and throws, while any other tag raises
			// nothing here and stays unread.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				if (tag.equals(128, 0, 0) || tag.equals(128, 0, 1) || tag.equals(128, 0, 2) ||
					tag.equals(128, 32, 3) || tag.equals(128, 32, 4) || tag.equals(128, 32, 5) ||
					tag.equals(128, 32, 6) || tag.equals(128, 0, 7) || tag.equals(128, 0, 8) ||
					tag.equals(128, 0, 9) || tag.equals(128, 0, 10))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		/// <summary> Serialize ASN.1 type to BER buffer</summary>
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are written from tag 10 down to tag 0 because each tag and length header is
			// emitted after its content and needs that content's byte count; the finished encoding
			// therefore starts with tag 0.
			int implicitLength = 0;
			int encodeLength;
			if (kokGuvenSeviyesi != null)
			{
				encodeLength = kokGuvenSeviyesi.encode(buffer, false);
				// encodeLength grows by the header bytes written; for example a 1-byte enumerated
				// value under context tag 10 gets a 2-byte header, one tag byte and one length
				// byte, adding 3 to implicitLength.
				encodeLength += buffer.encodeTagAndLength(128, 0, 10, encodeLength);
				implicitLength += encodeLength;
			}
			else
			{
				// A null required field throws here, even after fields with higher tags have
				// already gone into the buffer, so a failed encode can leave partial output
				// behind.
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[4]);
			}

			if (kokSertifikaTipi != null)
			{
				encodeLength = kokSertifikaTipi.encode(buffer, false);
				encodeLength += buffer.encodeTagAndLength(128, 0, 9, encodeLength);
				implicitLength += encodeLength;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[1]);
			}

			if (kokSubjectKeyIdentifier != null)
			{
				encodeLength = kokSubjectKeyIdentifier.encode(buffer, false);
				encodeLength += buffer.encodeTagAndLength(128, 0, 8, encodeLength);
				implicitLength += encodeLength;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[5]);
			}

			if (kokKeyUsage != null)
			{
				encodeLength = kokKeyUsage.encode(buffer, false);
				encodeLength += buffer.encodeTagAndLength(128, 0, 7, encodeLength);
				implicitLength += encodeLength;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[8]);
			}

			if (kokEndDate != null)
			{
				encodeLength = kokEndDate.encode(buffer, false);
				encodeLength += buffer.encodeTagAndLength(128, 32, 6, encodeLength);
				implicitLength += encodeLength;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[11]);
			}

			if (kokStartDate != null)
			{
				encodeLength = kokStartDate.encode(buffer, false);
				encodeLength += buffer.encodeTagAndLength(128, 32, 5, encodeLength);
				implicitLength += encodeLength;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[6]);
			}

			if (kokSubjectName != null)
			{
				encodeLength = kokSubjectName.encode(buffer, false);
				encodeLength += buffer.encodeTagAndLength(128, 32, 4, encodeLength);
				implicitLength += encodeLength;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[10]);
			}

			if (kokIssuerName != null)
			{
				encodeLength = kokIssuerName.encode(buffer, false);
				encodeLength += buffer.encodeTagAndLength(128, 32, 3, encodeLength);
				implicitLength += encodeLength;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[9]);
			}

			if (kokSerialNumber != null)
			{
				encodeLength = kokSerialNumber.encode(buffer, false);
				encodeLength += buffer.encodeTagAndLength(128, 0, 2, encodeLength);
				implicitLength += encodeLength;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[3]);
			}

			if (kokSertifikaHash != null)
			{
				encodeLength = kokSertifikaHash.encode(buffer, false);
				encodeLength += buffer.encodeTagAndLength(128, 0, 1, encodeLength);
				implicitLength += encodeLength;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[2]);
			}

			if (kokSertifikaValue != null)
			{
				encodeLength = kokSertifikaValue.encode(buffer, false);
				encodeLength += buffer.encodeTagAndLength(128, 0, 0, encodeLength);
				implicitLength += encodeLength;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);
			}

			if (@explicit)
			{
				// The SEQUENCE header is added only when explicit is set, and its byte count is
				// included in the returned total; with explicit false the return value is the
				// content length alone, for the caller to wrap in its own tag.
				implicitLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, implicitLength);
			}
			return implicitLength;
		}

		/// <summary>Print ASN.1 type to stream for debugging purposes</summary>
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Prints the header line at the caller's level, then each field one level deeper, then
			// a closing brace back at the caller's level.
			indent(_out, _level);
			_out.println(_varName + ElementNames[7]);
			// Null fields are skipped without output, so a partly filled object prints only the
			// fields it has.
			if (kokSertifikaValue != null)
				kokSertifikaValue.print(_out, ElementNames[0], _level + 1);
			if (kokSertifikaHash != null)
				kokSertifikaHash.print(_out, ElementNames[2], _level + 1);
			if (kokSerialNumber != null)
				kokSerialNumber.print(_out, ElementNames[3], _level + 1);
			if (kokIssuerName != null)
				kokIssuerName.print(_out, ElementNames[9], _level + 1);
			if (kokSubjectName != null)
				kokSubjectName.print(_out, ElementNames[10], _level + 1);
			if (kokStartDate != null)
				kokStartDate.print(_out, ElementNames[6], _level + 1);
			if (kokEndDate != null)
				kokEndDate.print(_out, ElementNames[11], _level + 1);
			if (kokKeyUsage != null)
				kokKeyUsage.print(_out, ElementNames[8], _level + 1);
			if (kokSubjectKeyIdentifier != null)
				kokSubjectKeyIdentifier.print(_out, ElementNames[5], _level + 1);
			if (kokSertifikaTipi != null)
				kokSertifikaTipi.print(_out, ElementNames[1], _level + 1);
			if (kokGuvenSeviyesi != null)
				kokGuvenSeviyesi.print(_out, ElementNames[4], _level + 1);
			indent(_out, _level);
			// Closes the block opened by the header line above.
			_out.println("}");
		}

		/// <summary>
		/// Used by runtime serialization to rebuild an instance: the stored data goes straight to
		/// the base class, and this body restores no field itself.
		/// </summary>
		protected DepoASNEklenecekKokSertifika(SerializationInfo _info, StreamingContext _context) : base(_info, _context)
		{
		}
	}
}
