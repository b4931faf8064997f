/*
 * Holds the body of a certificate revocation list in seven public fields and converts it to and
 * from BER. decode reads a SEQUENCE in field order, checking each element's tag before handing the
 * buffer to that field's own decode. encode walks the fields in reverse and adds the SEQUENCE
 * header last. init clears every field; the no-argument constructor and the start of each decode
 * both run it, so a reused instance keeps nothing from an earlier parse. print, equals and
 * hashCode treat a null field as absent, and a static string table supplies the names passed to
 * print and to the missing-field exceptions.
 */
using System;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class TBSCertList : Asn1Type
	{
		public TBSCertList()
		{
			this.init();
		}

		/// <summary>
		/// Wraps the raw number in a Version and stores the other arguments as given; any may be
		/// null, though encode later rejects a null signature, issuer or thisUpdate.
		/// </summary>
		public TBSCertList(long version_, AlgorithmIdentifier signature_, Name issuer_, Time thisUpdate_, Time nextUpdate_, _SeqOfTBSCertList_revokedCertificates_element revokedCertificates_, Extensions crlExtensions_)
		{
			this.version = new Version(version_);
			this.signature = signature_;
			this.issuer = issuer_;
			this.thisUpdate = thisUpdate_;
			this.nextUpdate = nextUpdate_;
			this.revokedCertificates = revokedCertificates_;
			this.crlExtensions = crlExtensions_;
		}

		/// <summary>
		/// Folds each non-null field into a running value as num = 31 * num + hash, in declaration
		/// order, skipping null fields instead of counting them as zero; with only issuer set and
		/// its hash 5, the result is 31 * 1 + 5 = 36.
		/// </summary>
		public override int hashCode()
		{
			int num = 1;
			if (this.version != null)
			{
				num = 31 * num + this.version.hashCode();
			}
			if (this.signature != null)
			{
				num = 31 * num + this.signature.hashCode();
			}
			if (this.issuer != null)
			{
				num = 31 * num + this.issuer.hashCode();
			}
			if (this.thisUpdate != null)
			{
				num = 31 * num + this.thisUpdate.hashCode();
			}
			if (this.nextUpdate != null)
			{
				num = 31 * num + this.nextUpdate.hashCode();
			}
			if (this.revokedCertificates != null)
			{
				num = 31 * num + this.revokedCertificates.hashCode();
			}
			if (this.crlExtensions != null)
			{
				num = 31 * num + this.crlExtensions.hashCode();
			}
			return num;
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the SEQUENCE tag is matched and its length read here; otherwise
			// the caller has already consumed the tag and passes the content length.
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			// Clearing first leaves null every optional element that this input lacks.
			this.init();
			// The context bounds matching to the sequence contents, so expired() reports when they
			// are used up.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			// Optional universal INTEGER; when its tag is absent nothing is consumed and decoding
			// moves on.
			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				this.version = new Version();
				((Asn1Integer)this.version).decode(buffer, true, elemLen.value);
			}

			// First required universal constructed SEQUENCE; if its tag is absent,
			// Asn1MissingRequiredException is thrown.
			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				this.signature = new AlgorithmIdentifier();
				this.signature.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, TBSCertList.A[2]);
			}

			// Second required SEQUENCE, which must come straight after the first.
			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				this.issuer = new Name();
				this.issuer.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, TBSCertList.A[0]);
			}

			Asn1Tag tag;
			// The required time is found by peeking, not consuming, a UTCTime (23) or
			// GeneralizedTime (24) tag; contents that have run out and any other tag both count as
			// missing.
			if (!context.expired())
			{
				tag = buffer.peekTag();
				if (tag.equals(0, 0, 23) || tag.equals(0, 0, 24))
				{
					this.thisUpdate = new Time();
					this.thisUpdate.decode(buffer, true, elemLen.value);
				}
				else
				{
					throw new Asn1MissingRequiredException(buffer, TBSCertList.A[1]);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, TBSCertList.A[1]);
			}

			// The optional second time accepts the same two tags; any other tag is left for the
			// checks that follow.
			if (!context.expired())
			{
				tag = buffer.peekTag();
				if (tag.equals(0, 0, 23) || tag.equals(0, 0, 24))
				{
					this.nextUpdate = new Time();
					this.nextUpdate.decode(buffer, true, elemLen.value);
				}
			}

			// Optional SEQUENCE of entries.
			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				this.revokedCertificates = new _SeqOfTBSCertList_revokedCertificates_element();
				this.revokedCertificates.decode(buffer, true, elemLen.value);
			}

			// Optional context-specific constructed [0] wrapper around the extensions.
			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				// Bytes consumed by the inner decode are counted so they can be checked against
				// the wrapper's declared length.
				int startCount = buffer.getByteCount();
				this.crlExtensions = new Extensions();
				this.crlExtensions.decode(buffer, true, elemLen.value);
				int decodedLength = buffer.getByteCount() - startCount;
				// Throws when the wrapper's length disagrees with what its contents used, e.g. 40
				// declared but 38 consumed; the check is skipped when elemLen is -9999.
				if (decodedLength != elemLen.value && elemLen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			// A leftover element tagged INTEGER, SEQUENCE or [0] fits an earlier slot, so it is
			// reported as out of order; trailing elements with other tags are not rejected.
			if (!context.expired())
			{
				tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(0, 32, 16) || tag.equals(128, 32, 0))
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
			// Fields are written last to first and each header after its contents, so the buffer
			// fills backward and the bytes come out in declaration order; num totals every byte
			// written.
			int num = 0;
			if (this.crlExtensions != null)
			{
				int num2 = this.crlExtensions.encode(buffer, true);
				// Adds the [0] header around the extensions already written, sized by their
				// encoded length.
				num2 += buffer.encodeTagAndLength(128, 32, 0, num2);
				num += num2;
			}
			if (this.revokedCertificates != null)
			{
				int num3 = this.revokedCertificates.encode(buffer, true);
				num += num3;
			}
			if (this.nextUpdate != null)
			{
				int num4 = this.nextUpdate.encode(buffer, true);
				num += num4;
			}
			if (this.thisUpdate != null)
			{
				int num5 = this.thisUpdate.encode(buffer, true);
				num += num5;
			}
			else
			{
				// Required fields are checked only when reached, so this throws after the later
				// fields have already gone into the buffer.
				throw new Asn1MissingRequiredException("thisUpdate");
			}
			if (this.issuer != null)
			{
				int num6 = this.issuer.encode(buffer, true);
				num += num6;
			}
			else
			{
				throw new Asn1MissingRequiredException("issuer");
			}
			if (this.signature != null)
			{
				int num7 = this.signature.encode(buffer, true);
				num += num7;
			}
			else
			{
				throw new Asn1MissingRequiredException("signature");
			}
			if (this.version != null)
			{
				// version is optional; when null it is left out entirely.
				int num8 = ((Asn1Integer)this.version).encode(buffer, true);
				num += num8;
			}
			// When explicit is false the caller writes the outer tag, matching the decode side.
			if (@explicit)
			{
				// For example, 200 content bytes take a one-byte tag and a two-byte long-form
				// length, so 203 is returned.
				num += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num);
			}
			return num;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			// Prints the name and header line, then each non-null field one level deeper, then the
			// closing brace at the original indent.
			_out.println(new java.lang.StringBuilder().append(_varName).append(TBSCertList.A[4]).toString());
			if (this.version != null)
			{
				this.version.print(_out, TBSCertList.A[7], _level + 1);
			}
			if (this.signature != null)
			{
				this.signature.print(_out, TBSCertList.A[2], _level + 1);
			}
			if (this.issuer != null)
			{
				this.issuer.print(_out, TBSCertList.A[0], _level + 1);
			}
			if (this.thisUpdate != null)
			{
				this.thisUpdate.print(_out, TBSCertList.A[1], _level + 1);
			}
			if (this.nextUpdate != null)
			{
				this.nextUpdate.print(_out, TBSCertList.A[5], _level + 1);
			}
			if (this.revokedCertificates != null)
			{
				this.revokedCertificates.print(_out, TBSCertList.A[3], _level + 1);
			}
			if (this.crlExtensions != null)
			{
				this.crlExtensions.print(_out, TBSCertList.A[6], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Resets all seven fields to null.
		/// </summary>
		public virtual void init()
		{
			this.version = null;
			this.signature = null;
			this.issuer = null;
			this.thisUpdate = null;
			this.nextUpdate = null;
			this.revokedCertificates = null;
			this.crlExtensions = null;
		}

		public TBSCertList(Version version_, AlgorithmIdentifier signature_, Name issuer_, Time thisUpdate_, Time nextUpdate_, _SeqOfTBSCertList_revokedCertificates_element revokedCertificates_, Extensions crlExtensions_)
		{
			this.version = version_;
			this.signature = signature_;
			this.issuer = issuer_;
			this.thisUpdate = thisUpdate_;
			this.nextUpdate = nextUpdate_;
			this.revokedCertificates = revokedCertificates_;
			this.crlExtensions = crlExtensions_;
		}

		/// <summary>
		/// Sets only the three fields encode requires; the other four keep their default of null.
		/// </summary>
		public TBSCertList(AlgorithmIdentifier signature_, Name issuer_, Time thisUpdate_)
		{
			this.signature = signature_;
			this.issuer = issuer_;
			this.thisUpdate = thisUpdate_;
		}

		/// <summary>
		/// Compares field by field in declaration order, with two nulls equal and a null against a
		/// non-null unequal, and returns false at the first difference.
		/// </summary>
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is TBSCertList))
			{
				return false;
			}
			TBSCertList other = (TBSCertList)obj;
			if (this.version == null)
			{
				if (other.version != null)
				{
					return false;
				}
			}
			else if (!this.version.equals(other.version))
			{
				return false;
			}
			if (this.signature == null)
			{
				if (other.signature != null)
				{
					return false;
				}
			}
			else if (!this.signature.equals(other.signature))
			{
				return false;
			}
			if (this.issuer == null)
			{
				if (other.issuer != null)
				{
					return false;
				}
			}
			else if (!this.issuer.equals(other.issuer))
			{
				return false;
			}
			if (this.thisUpdate == null)
			{
				if (other.thisUpdate != null)
				{
					return false;
				}
			}
			else if (!this.thisUpdate.equals(other.thisUpdate))
			{
				return false;
			}
			if (this.nextUpdate == null)
			{
				if (other.nextUpdate != null)
				{
					return false;
				}
			}
			else if (!this.nextUpdate.equals(other.nextUpdate))
			{
				return false;
			}
			if (this.revokedCertificates == null)
			{
				if (other.revokedCertificates != null)
				{
					return false;
				}
			}
			else if (!this.revokedCertificates.equals(other.revokedCertificates))
			{
				return false;
			}
			if (this.crlExtensions == null)
			{
				if (other.crlExtensions != null)
				{
					return false;
				}
			}
			else if (!this.crlExtensions.equals(other.crlExtensions))
			{
				return false;
			}
			return true;
		}

		static TBSCertList()
		{
			// Entries are used by position: 0, 1 and 2 name issuer, thisUpdate and signature in
			// both decode and print, while 3 to 7 are used only by print.
			TBSCertList.A = new string[]
			{
				TBSCertList.DecodeLiteral("\r\u000Bxtl\u0016"),
				TBSCertList.DecodeLiteral(""),
				TBSCertList.DecodeLiteral(""),
				TBSCertList.DecodeLiteral(""),
				TBSCertList.DecodeLiteral("D\u0003"),
				TBSCertList.DecodeLiteral(""),
				TBSCertList.DecodeLiteral(""),
				TBSCertList.DecodeLiteral("")
			};
			Asn1Type.setKey(EncodingKeys.meq);
		}

		/// <summary>
		/// XORs each character with a key chosen by its position modulo 5 from the cycle 100, 120,
		/// 11, 1, 9, then interns the result; the character at index 7 uses 7 % 5 = 2, so key 11.
		/// </summary>
		private static string DecodeLiteral(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 100;
					break;
				case 1:
					key = 120;
					break;
				case 2:
					key = 11;
					break;
				case 3:
					key = 1;
					break;
				default:
					key = 9;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		private const long serialVersionUID = 55L;

		public Version version;

		public AlgorithmIdentifier signature;

		public Name issuer;

		public Time thisUpdate;

		public Time nextUpdate;

		public _SeqOfTBSCertList_revokedCertificates_element revokedCertificates;

		public Extensions crlExtensions;

		/// <summary>
		/// Filled once by the static constructor and shared by all instances.
		/// </summary>
		private static string[] A;
	}
}
