/*
 * Holds a PKIHeader value as public ASN.1 fields and converts it to and from BER. decode reads the
 * sequence content in field order, bounded by its announced length, and requires pvno, sender and
 * recipient before the optional context-tagged elements [0] to [8]. encode writes the same fields
 * back to front and throws on any missing required one. print writes an indented tree using names
 * from Labels, which the static constructor builds once with Unmask.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	
	[global::System.Serializable]
	public class PKIHeader : Asn1Type
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics()
		{
		}
		
		private const long serialVersionUID = 55L;
		
		/// <summary>
		/// Required by both decode and encode; when it is null, encode throws with the label at
		/// index 2.
		/// </summary>
		public PKIHeader_pvno pvno;
		
		/// <summary>
		/// sender and recipient are both required; decode accepts each only under one of the nine
		/// context tags [0] to [8] listed there.
		/// </summary>
		public GeneralName sender;
		
		public GeneralName recipient;
		
		/// <summary>
		/// messageTime through generalInfo are optional: null means absent, so encode skips them
		/// and print omits them.
		/// </summary>
		public Asn1GeneralizedTime messageTime;
		
		public AlgorithmIdentifier protectionAlg;
		
		public Asn1OctetString senderKID;
		
		public Asn1OctetString recipKID;
		
		public Asn1OctetString transactionID;
		
		public Asn1OctetString senderNonce;
		
		public Asn1OctetString recipNonce;
		
		public PKIFreeText freeText;
		
		public PKIHeader_generalInfo generalInfo;
		
		/// <summary>
		/// Field names used in exceptions and print output, indexed out of declaration order: index
		/// 2 is reported for pvno, 0 for sender, 1 for recipient, and 9 follows varName on print's
		/// opening line.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] Labels;
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIHeader()
		{
			// Starts with every field null, the same state decode begins from.
			init();
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIHeader(long pvno_, GeneralName sender_, GeneralName recipient_)
		{
			// Wraps the raw version number; the optional fields stay null, so encode emits only
			// the three required elements.
			pvno = new PKIHeader_pvno(pvno_);
			sender = sender_;
			recipient = recipient_;
		}

		/// <summary>
		/// decode calls this first, so optional elements absent from the input don't keep values
		/// from an earlier decode into the same object.
		/// </summary>
		public virtual void init()
		{
			pvno = null;
			sender = null;
			recipient = null;
			messageTime = null;
			protectionAlg = null;
			senderKID = null;
			recipKID = null;
			transactionID = null;
			senderNonce = null;
			recipNonce = null;
			freeText = null;
			generalInfo = null;
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIHeader(PKIHeader_pvno pvno_, GeneralName sender_, GeneralName recipient_, Asn1GeneralizedTime messageTime_, AlgorithmIdentifier protectionAlg_, Asn1OctetString senderKID_, Asn1OctetString recipKID_, Asn1OctetString transactionID_, Asn1OctetString senderNonce_, Asn1OctetString recipNonce_, PKIFreeText freeText_, PKIHeader_generalInfo generalInfo_)
		{
			pvno = pvno_;
			sender = sender_;
			recipient = recipient_;
			messageTime = messageTime_;
			protectionAlg = protectionAlg_;
			senderKID = senderKID_;
			recipKID = recipKID_;
			transactionID = transactionID_;
			senderNonce = senderNonce_;
			recipNonce = recipNonce_;
			freeText = freeText_;
			generalInfo = generalInfo_;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIHeader(PKIHeader_pvno pvno_, GeneralName sender_, GeneralName recipient_)
		{
			pvno = pvno_;
			sender = sender_;
			recipient = recipient_;
		}
		
		/// <summary>
		/// Six of the optional fields are always wrapped here, so afterwards they are never null
		/// and encode writes elements [0] and [2] to [6] even when the raw arguments carry no data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIHeader(long pvno_, GeneralName sender_, GeneralName recipient_, string messageTime_, AlgorithmIdentifier protectionAlg_, byte[] senderKID_, byte[] recipKID_, byte[] transactionID_, byte[] senderNonce_, byte[] recipNonce_, PKIFreeText freeText_, PKIHeader_generalInfo generalInfo_)
		{
			pvno = new PKIHeader_pvno(pvno_);
			sender = sender_;
			recipient = recipient_;
			messageTime = new Asn1GeneralizedTime(messageTime_);
			protectionAlg = protectionAlg_;
			senderKID = new Asn1OctetString(senderKID_);
			recipKID = new Asn1OctetString(recipKID_);
			transactionID = new Asn1OctetString(transactionID_);
			senderNonce = new Asn1OctetString(senderNonce_);
			recipNonce = new Asn1OctetString(recipNonce_);
			freeText = freeText_;
			generalInfo = generalInfo_;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer tag must match and its length bounds the content;
			// otherwise the caller supplies the content length, as when this value sits under an
			// implicit tag.
			int tlen = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			this.init();
			// The context limits the element scan to tlen bytes; expired() becomes true once they
			// are consumed.
			Asn1BerDecodeContext bc = new Asn1BerDecodeContext(buffer, tlen);
			IntHolder llen = new IntHolder();
			// pvno must come first as a universal primitive tag 2 (INTEGER); anything else throws
			// with label index 2.
			if (bc.matchElemTag(0, 0, 2, llen, false))
			{
				pvno = new PKIHeader_pvno();
				pvno.decode(buffer, true, llen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Labels[2]);
			}
			if (!bc.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				// The tag must be one of the context-specific tags [0] to [8]: constructed (form
				// 32) for 0, 3, 4 and 5, primitive for the rest. An unknown tag and no remaining
				// content both throw the missing-required error.
				if (tag.equals(128, 32, 0) || tag.equals(128, 0, 1) || tag.equals(128, 0, 2) || tag.equals(128, 32, 3) || tag.equals(128, 32, 4) || tag.equals(128, 32, 5) || tag.equals(128, 0, 6) || tag.equals(128, 0, 7) || tag.equals(128, 0, 8))
				{
					sender = new GeneralName();
					sender.decode(buffer, true, llen.value);
				}
				else
				{
					throw new Asn1MissingRequiredException(buffer, Labels[0]);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}
			if (!bc.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				// This is the same test as for sender and runs right after it, so the first name
				// read always becomes sender and the second becomes recipient.
				if (tag.equals(128, 32, 0) || tag.equals(128, 0, 1) || tag.equals(128, 0, 2) || tag.equals(128, 32, 3) || tag.equals(128, 32, 4) || tag.equals(128, 32, 5) || tag.equals(128, 0, 6) || tag.equals(128, 0, 7) || tag.equals(128, 0, 8))
				{
					recipient = new GeneralName();
					recipient.decode(buffer, true, llen.value);
				}
				else
				{
					throw new Asn1MissingRequiredException(buffer, Labels[1]);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Labels[1]);
			}
			int savePos;
			// Optional elements are tested once each, in ascending tag order; one that is not
			// found keeps the null set by init.
			if (bc.matchElemTag(128, 32, 0, llen, true))
			{
				savePos = buffer.getByteCount();
				messageTime = new Asn1GeneralizedTime(true);
				messageTime.decode(buffer, true, llen.value);
				int len = buffer.getByteCount() - savePos;
				// The bytes actually read must equal the length taken from the explicit tag. For
				// example, a tag length of 17 with 15 bytes read throws, unless the length value
				// is -9999, which skips the check.
				if (len != llen.value && llen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (bc.matchElemTag(128, 32, 1, llen, true))
			{
				savePos = buffer.getByteCount();
				protectionAlg = new AlgorithmIdentifier();
				protectionAlg.decode(buffer, true, llen.value);
				int len = buffer.getByteCount() - savePos;
				if (len != llen.value && llen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (bc.matchElemTag(128, 32, 2, llen, true))
			{
				senderKID = new Asn1OctetString();
				senderKID.decode(buffer, true, llen.value);
			}
			if (bc.matchElemTag(128, 32, 3, llen, true))
			{
				recipKID = new Asn1OctetString();
				recipKID.decode(buffer, true, llen.value);
			}
			if (bc.matchElemTag(128, 32, 4, llen, true))
			{
				savePos = buffer.getByteCount();
				transactionID = new Asn1OctetString();
				transactionID.decode(buffer, true, llen.value);
				int len = buffer.getByteCount() - savePos;
				if (len != llen.value && llen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (bc.matchElemTag(128, 32, 5, llen, true))
			{
				savePos = buffer.getByteCount();
				senderNonce = new Asn1OctetString();
				senderNonce.decode(buffer, true, llen.value);
				int len = buffer.getByteCount() - savePos;
				if (len != llen.value && llen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (bc.matchElemTag(128, 32, 6, llen, true))
			{
				savePos = buffer.getByteCount();
				recipNonce = new Asn1OctetString();
				recipNonce.decode(buffer, true, llen.value);
				int len = buffer.getByteCount() - savePos;
				if (len != llen.value && llen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (bc.matchElemTag(128, 32, 7, llen, true))
			{
				savePos = buffer.getByteCount();
				freeText = new PKIFreeText();
				freeText.decode(buffer, true, llen.value);
				int len = buffer.getByteCount() - savePos;
				if (len != llen.value && llen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (bc.matchElemTag(128, 32, 8, llen, false))
			{
				generalInfo = new PKIHeader_generalInfo();
				generalInfo.decode(buffer, true, llen.value);
			}
			// If content remains and its next tag is one this sequence uses (INTEGER or [0] to
			// [8]), an element arrived out of order and Asn1SeqOrderException is thrown; other
			// tags are not reported.
			if (!bc.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(128, 32, 0) || tag.equals(128, 32, 1) || tag.equals(128, 32, 2) || tag.equals(128, 32, 3) || tag.equals(128, 32, 4) || tag.equals(128, 32, 5) || tag.equals(128, 32, 6) || tag.equals(128, 32, 7) || tag.equals(128, 32, 8))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields go from last to first, and each content is encoded before its tag and length,
			// which fits a buffer filled from its end; the output therefore still starts with
			// pvno. totlen sums the bytes written by each step.
			int totlen = 0;
			if (generalInfo != null)
			{
				int len = generalInfo.encode(buffer, true);
				totlen += len;
			}
			if (freeText != null)
			{
				int len = freeText.encode(buffer, true);
				// Wraps the content in explicit constructed context tag [7] and adds the header
				// size so len covers the whole element. For example, 20 content bytes plus a
				// 2-byte header give 22.
				len += buffer.encodeTagAndLength(128, 32, 7, len);
				totlen += len;
			}
			if (recipNonce != null)
			{
				int len = recipNonce.encode(buffer, true);
				len += buffer.encodeTagAndLength(128, 32, 6, len);
				totlen += len;
			}
			if (senderNonce != null)
			{
				int len = senderNonce.encode(buffer, true);
				len += buffer.encodeTagAndLength(128, 32, 5, len);
				totlen += len;
			}
			if (transactionID != null)
			{
				int len = transactionID.encode(buffer, true);
				len += buffer.encodeTagAndLength(128, 32, 4, len);
				totlen += len;
			}
			if (recipKID != null)
			{
				int len = recipKID.encode(buffer, true);
				len += buffer.encodeTagAndLength(128, 32, 3, len);
				totlen += len;
			}
			if (senderKID != null)
			{
				int len = senderKID.encode(buffer, true);
				len += buffer.encodeTagAndLength(128, 32, 2, len);
				totlen += len;
			}
			if (protectionAlg != null)
			{
				int len = protectionAlg.encode(buffer, true);
				len += buffer.encodeTagAndLength(128, 32, 1, len);
				totlen += len;
			}
			if (messageTime != null)
			{
				int len = messageTime.encode(buffer, true);
				len += buffer.encodeTagAndLength(128, 32, 0, len);
				totlen += len;
			}
			// Required fields are checked only at this point, so a missing one throws after the
			// optional elements have already been encoded.
			if (recipient != null)
			{
				int len = recipient.encode(buffer, true);
				totlen += len;
			}
			else
			{
				throw new Asn1MissingRequiredException(Labels[1]);
			}
			if (sender != null)
			{
				int len = sender.encode(buffer, true);
				totlen += len;
			}
			else
			{
				throw new Asn1MissingRequiredException(Labels[0]);
			}
			if (pvno != null)
			{
				int len = pvno.encode(buffer, true);
				totlen += len;
			}
			else
			{
				throw new Asn1MissingRequiredException(Labels[2]);
			}
			// The outer sequence tag is added only when explicit is set; otherwise the caller
			// wraps the totlen bytes in its own tag.
			if (@explicit)
			{
				totlen += buffer.encodeTagAndLength(Asn1Tag.azl, totlen);
			}
			return totlen;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream @out, string varName, int level)
		{
			indent(@out, level);
			// The opening line is varName followed by label 9; children print one level deeper,
			// and the closing brace is printed at the caller's level.
			@out.println(new java.lang.StringBuilder().append(varName).append(Labels[9]).toString());
			// Print order follows field declaration order rather than label index order, and null
			// fields are skipped.
			if (pvno != null)
			{
				pvno.print(@out, Labels[2], level + 1);
			}
			if (sender != null)
			{
				sender.print(@out, Labels[0], level + 1);
			}
			if (recipient != null)
			{
				recipient.print(@out, Labels[1], level + 1);
			}
			if (messageTime != null)
			{
				messageTime.print(@out, Labels[4], level + 1);
			}
			if (protectionAlg != null)
			{
				protectionAlg.print(@out, Labels[3], level + 1);
			}
			if (senderKID != null)
			{
				senderKID.print(@out, Labels[11], level + 1);
			}
			if (recipKID != null)
			{
				recipKID.print(@out, Labels[10], level + 1);
			}
			if (transactionID != null)
			{
				transactionID.print(@out, Labels[8], level + 1);
			}
			if (senderNonce != null)
			{
				senderNonce.print(@out, Labels[5], level + 1);
			}
			if (recipNonce != null)
			{
				recipNonce.print(@out, Labels[7], level + 1);
			}
			if (freeText != null)
			{
				freeText.print(@out, Labels[6], level + 1);
			}
			if (generalInfo != null)
			{
				generalInfo.print(@out, Labels[12], level + 1);
			}
			indent(@out, level);
			@out.println("}");
		}
		
		/// <summary>
		/// Runs once before the type is first used, filling Labels and passing CmpKeyHolder.Key2 to
		/// Asn1Type.setKey.
		/// </summary>
		static PKIHeader()
		{
			Labels = new string[]
			{
				Unmask("`JFJ\na"),
				Unmask("aJKG\u001FzJFZ"),
				Unmask("cYFA"),
				Unmask("c]GZ\np[AA\u0001RCO"),
				Unmask("~J[]\u000EtJ|G\u0002v"),
				Unmask("`JFJ\naaG@\u000Cv"),
				Unmask("u]MK;vW\\"),
				Unmask("aJKG\u001F]@FM\n"),
				Unmask("g]I@\u001CrL\\G\0}fl"),
				Unmask("3T"),
				Unmask("aJKG\u001FXfl"),
				Unmask("`JFJ\nadaj"),
				Unmask("tJFK\u001DrCa@\t|")
			};
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}
		
		/// <summary>
		/// XORs each character with one of five values chosen by its position modulo 5. For
		/// example, index 7 gives 7 % 5 = 2, so key 40, while indexes 4 and 9 use 111. Running it
		/// twice restores the input, because the same XOR cancels out.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 19;
						break;
					case 1:
						key = 47;
						break;
					case 2:
						key = 40;
						break;
					case 3:
						key = 46;
						break;
					default:
						key = 111;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning makes equal label text map to a single shared string object.
			return string.Intern(new string(chars));
		}
		
		[HideFromJava]
		protected PKIHeader(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
