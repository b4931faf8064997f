/*
 * Reads and writes a BER-encoded structure that holds a required certificate hash and an optional
 * issuer-serial element, and prints it as an indented tree. decode clears both fields with init,
 * requires the first element to be an OCTET STRING or SEQUENCE, decodes it as the hash, then takes
 * a following SEQUENCE as the issuer-serial. encode writes the two elements in the reverse of
 * their decode order. Element names are built once, at class load, by Reveal.
 */
using System;
using java.io;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms {

[Serializable]
	public class OtherCertID : Asn1Type {

		//FIELDS

		private const long serialVersionUID = 55L;
		/// <summary>
		/// Required: decode either sets it or throws, and encode throws
		/// Asn1MissingRequiredException when it is null.
		/// </summary>
		public OtherHash otherCertHash = null;
		public IssuerSerial issuerSerial = null;

		/// <summary>
		/// Form 32 is the constructed bit of a BER identifier octet; the universal class and
		/// primitive form are both 0.
		/// </summary>
		private const short UniversalClass = 0;
		private const short PrimitiveForm = 0;
		private const short ConstructedForm = 32;
		private const int OctetStringId = 4;
		private const int SequenceId = 16;

		/// <summary>
		/// Character i is XORed with RevealKey[i % 5], so the sixth character uses 56 again.
		/// </summary>
		private static readonly int[] RevealKey = { 56, 24, 70, 98, 84 };

		private static string[] elementNames;

		//CONSTRUCTORS

		static OtherCertID () {
			// Index 0 labels the hash, 1 labels the issuer-serial, and 2 is printed after the
			// variable name.
			elementNames = new string[3];
			elementNames [0] = Reveal ("Wl.\u0007&{}4\u0016\u001CYk.");
			elementNames [1] = Reveal ("Qk5\u00171JK#\u0010=Yt");
			elementNames [2] = Reveal ("\u0018c");
			setKey (SecondaryBlob.TimestampKey);
		}

		public OtherCertID () {
			init ();
		}

		//METHODS

		private static string Reveal (string text) {
			char[] chars = text.ToCharArray ();
			for (int i = 0; i < chars.Length; i++) {
				chars [i] = (char)(chars [i] ^ RevealKey [i % RevealKey.Length]);
			}
			// XOR with the same key undoes itself. Interning makes equal results share one
			// instance.
			return string.Intern (new string (chars));
		}

		public override void decode (Asn1BerDecodeBuffer buffer, bool @explicit,   int implicitLength) {
			// When explicit, matchTag consumes the outer tag and returns the content length;
			// otherwise the caller supplies it.
			int length = @explicit ? matchTag (buffer, Asn1Tag.azl) : implicitLength;

			// Clears values left from an earlier decode, so an absent issuer-serial reads back as
			// null.
			init ();

			Asn1BerDecodeContext context =
				new Asn1BerDecodeContext (buffer, length);

			IntHolder lengthHolder = new IntHolder ();
			Asn1Tag tag;

			// Empty content means the required hash is absent.
			if (context.expired ()) {
				throw new Asn1MissingRequiredException (buffer, elementNames [0]);
			}

			// The certificate hash is either an 'OCTET STRING' or a 'SEQUENCE'.
			tag = buffer.peekTag ();
			if (!tag.equals (UniversalClass, PrimitiveForm, OctetStringId) &&
				!tag.equals (UniversalClass, ConstructedForm, SequenceId)) {
				throw new Asn1MissingRequiredException (buffer, elementNames [0]);
			}

			otherCertHash = new OtherHash ();
			otherCertHash.decode (buffer, true,   lengthHolder.value);

			// issuerSerial is set only when the next element is a universal constructed SEQUENCE.
			if (context.matchElemTag
				(UniversalClass, ConstructedForm, SequenceId, lengthHolder, false)) {
				issuerSerial = new IssuerSerial ();
				issuerSerial.decode (buffer, true,   lengthHolder.value);
			}

			// A further SEQUENCE after both elements raises an order error, but other leftover
			// tags are not rejected here.
			if (!context.expired ()) {

				tag = buffer.peekTag ();
				if (tag.equals (UniversalClass, ConstructedForm, SequenceId))
					throw new Asn1SeqOrderException ();
			}

			// An explicit outer tag with indefinite length ends with an end-of-contents marker.
			if (@explicit && length == INDEFINITE_LENGTH) {
				matchTag (buffer, Asn1Tag.EOC);
			}
		}

		public override int encode (Asn1BerEncodeBuffer buffer, bool @explicit) {
			int len = 0;
			int llen;

			if (issuerSerial != null) {
				llen = issuerSerial.encode (buffer, true);
				len += llen;
			}
			if (otherCertHash != null) {
				llen = otherCertHash.encode (buffer, true);
				len += llen;
			} else {
				throw new Asn1MissingRequiredException (elementNames [0]);
			}

			if (@explicit) {
				// The header length is computed from the content length alone and then added to
				// the returned total.
				len += buffer.encodeTagAndLength (Asn1Tag.azl, len);
			}

			return len;
		}

		public override void print (PrintStream _out, string _varName, int _level) {
				
			try {
				indent (_out, _level);
				_out.println (_varName + (elementNames [2]));
				if (otherCertHash != null) {
					otherCertHash.print (_out, elementNames [0], _level + 1);
				}
			}
			catch (Asn1MissingRequiredException  ) {
				throw;
			}
			try {
				if (issuerSerial != null) {
					issuerSerial.print (_out, elementNames [1], _level + 1);
				}
			}
			catch (Asn1MissingRequiredException  ) {
				throw;
			}
			indent (_out, _level);
			_out.println ("}");
		}

		// Initialization function
		public virtual void init () {
			otherCertHash = null;
			issuerSerial = null;
		}

		public OtherCertID (OtherHash otherCertHash_, IssuerSerial issuerSerial_) {
			otherCertHash = otherCertHash_;
			issuerSerial = issuerSerial_;
		}

		public OtherCertID (OtherHash otherCertHash_) {
			// issuerSerial stays null, so encode writes only the hash.
			otherCertHash = otherCertHash_;
		}
		//SERIALIZATION METHOD

		[IKVM.Attributes.HideFromJava]
		protected  OtherCertID (System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
