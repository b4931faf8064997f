/*
 * Models an ASN.1 sequence of a version integer, a required content info and optional MAC data,
 * and can BER decode it, encode it and print it as text. Decode reads the fields in order and
 * rejects misplaced trailing elements. Encode writes them in reverse order, then the sequence
 * header. Print walks them in declaration order. The static constructor fills the element-name
 * table that error messages and print use, so it must run before any of these.
 */
using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12 {
	[Serializable] 
	public class PFX : Asn1Type {
		private const long serialVersionUID = 55L;
		public PFX_version version;
		public ContentInfo authSafe;
		public MacData macData;

		/// <summary>
		/// Four interned names built once by the static constructor: index 1 labels the version, 0
		/// the content info, 3 the MAC data, and 2 the opening line of print.
		/// </summary>
		private static readonly String[] elementNames;

		public static void NoOp() {
		}

		public PFX() {
			init();
		}

		static PFX() {
			elementNames = new String[4];
			elementNames[0] = Unscramble("Eh.\u0018\u007FE{?");
			elementNames[1] = Unscramble("Rx(\u0003EKs");
			elementNames[2] = Unscramble("\u0004f");
			elementNames[3] = Unscramble("I|94MP|");
			setKey(Pkcs12ByteData.Bytes);
		}

		/// <summary>
		/// XORs each character with a mask chosen by its index mod 5, so index 6 uses the mask for
		/// remainder 1, which is 29; the result is interned.
		/// </summary>
		private static String Unscramble(String text) {
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++) {
				int mask;
				switch (index % 5) {
				case 0:
					mask = 36;
					break;
				case 1:
					mask = 29;
					break;
				case 2:
					mask = 90;
					break;
				case 3:
					mask = 112;
					break;
				default:
					mask = 44;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return String.Intern(new String(chars));
		}

		public PFX(long version_, ContentInfo authSafe_, MacData macData_) {
			this.version = new PFX_version(version_);
			this.authSafe = authSafe_;
			this.macData = macData_;
		}

		/// <summary>
		/// Clears all three fields; decode calls it first so a reused instance keeps nothing from a
		/// previous decode.
		/// </summary>
		public virtual void init() {
			version = null;
			authSafe = null;
			macData = null;
		}

		public PFX(PFX_version version_, ContentInfo authSafe_, MacData macData_) {
			this.version = version_;
			this.authSafe = authSafe_;
			this.macData = macData_;
		}

		/// <summary>
		/// Leaves macData null, so encode omits it and print skips it.
		/// </summary>
		public PFX(PFX_version version_, ContentInfo authSafe_) { 
			this.version = version_;
			this.authSafe = authSafe_;
		}

		public PFX(long version_, ContentInfo authSafe_) { 
			this.version = new PFX_version(version_);
			this.authSafe = authSafe_;
		}
		
		public override void decode(Asn1BerDecodeBuffer buffer, Boolean @explicit, int implicitLength) {
			Int32 len = (@explicit) ? (matchTag(buffer, Asn1Tag.SEQ)) : (implicitLength);
			
			init();

			Int32 cmplen = len;
			
			Asn1BerDecodeContext sequenceContext = new Asn1BerDecodeContext(buffer, cmplen);
			
			IntHolder elementLength = new IntHolder();
			
			// The version must come first as a universal primitive tag 2, then the content info as
			// a constructed tag 16; if either is missing, decode throws with that element's name.
			if (sequenceContext.matchElemTag(0, 0, 2, elementLength, false)) {
				version = new PFX_version();
				version.decode(buffer, true, elementLength.value);
			} else {
				throw new Asn1MissingRequiredException(buffer, elementNames[1]);
			}
			
			if (sequenceContext.matchElemTag(0, 32, 16, elementLength, false)) {
				authSafe = new ContentInfo();
				authSafe.decode(buffer, true, elementLength.value);
			} else {
				throw new Asn1MissingRequiredException(buffer, elementNames[0]);
			}
			
			// MAC data is optional, so if no tag matches, macData simply stays null.
			if (sequenceContext.matchElemTag(0, 32, 16, elementLength, false)) {
				macData = new MacData();
				macData.decode(buffer, true, elementLength.value);
			}
			
			// If the remaining content starts with either field's tag, the fields arrived out of
			// order.
			if (!sequenceContext.expired()) {
				Asn1Tag nextTag = buffer.peekTag();
				
				if (nextTag.equals(0, 0, 2) || nextTag.equals(0, 32, 16)) {
					throw new Asn1SeqOrderException();
				}
			}
			
			// When the length is the -9999 value, the closing end-of-contents tag is consumed as
			// well.
			if (@explicit && cmplen == -9999) {
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, Boolean @explicit) {
			Int32 originalEncodedLength = 0;
			
			Int32 encLen;
			
			// Fields go in reverse order so the sequence header, which needs the summed content
			// length, comes last.
			if (macData != null) {
				encLen = macData.encode(buffer, true);
				originalEncodedLength += encLen;
			}
			
			if (authSafe != null) {
				encLen = authSafe.encode(buffer, true);
				originalEncodedLength += encLen;
			} else {
				throw new Asn1MissingRequiredException(elementNames[0]);
			}
			
			if (version != null) {
				encLen = ((Asn1Integer)(version)).encode(buffer, true);
				originalEncodedLength += encLen;
			} else {
				throw new Asn1MissingRequiredException(elementNames[1]);
			}
			
			if (@explicit) {
				originalEncodedLength += buffer.encodeTagAndLength(Asn1Tag.SEQ, originalEncodedLength);
			}
			
			return originalEncodedLength;
		}

		public override void print(PrintStream _out, String _varName, Int32 _level) {
			indent(_out, _level);
			_out.println(_varName + elementNames[2]);
			if (version != null) {
				version.print(_out, elementNames[1], _level + 1);
			}
			if (authSafe != null) {
				authSafe.print(_out, elementNames[0], _level + 1);
			}
			if (macData != null) {
				macData.print(_out, elementNames[3], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

	}

}
