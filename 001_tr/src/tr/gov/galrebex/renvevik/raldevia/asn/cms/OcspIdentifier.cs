/*
 * Models an ASN.1 SEQUENCE holding an OCSP responder identifier followed by a GeneralizedTime of
 * production, and reads it from BER, writes it to BER and prints it as indented text. Decoding
 * requires both fields in that order and throws when either is absent. Encoding throws if either
 * field is null.
 */
using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;


namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class OcspIdentifier : Asn1Type
	{
		private const long serialVersionUID = 0x37L;

		public ResponderID ocspResponderID;

		public Asn1GeneralizedTime producedAt;

		static OcspIdentifier()
		{
			setKey(SecondaryBlob.Data);
		}

		/// <summary>
		/// Decode calls this first, so a reused instance keeps no values from an earlier decode.
		/// </summary>
		public virtual void init()
		{
			this.ocspResponderID = null;
			this.producedAt = null;
		}

		public OcspIdentifier()
		{
			this.init();
		}

		public OcspIdentifier(ResponderID ocspResponderID_, Asn1GeneralizedTime producedAt_)
		{
			this.ocspResponderID = ocspResponderID_;
			this.producedAt = producedAt_;
		}

		public OcspIdentifier(ResponderID ocspResponderID_, string producedAt_)
		{
			this.ocspResponderID = ocspResponderID_;
			this.producedAt = new Asn1GeneralizedTime(producedAt_);
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int seqTaglen;
			// When explicit, the SEQUENCE tag and length are read here. Otherwise the caller has
			// already consumed the tag and passes the content length.
			if (@explicit)
			{
				seqTaglen = matchTag(buffer, Asn1Tag.CONSTRUCTED_SEQUENCE);
			}
			else
			{
				seqTaglen = implicitLength;
			}

			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, seqTaglen);
			IntHolder lenHolder = new IntHolder();
			if (!(context.expired()))
			{
				Asn1Tag tag = buffer.peekTag();
				// The responder ID must come first with context-specific constructed tag [1] or
				// [2]. Any other tag, or an empty sequence, counts as a missing required field.
				if (tag.equals(128, 32, 1) || tag.equals(128, 32, 2))
				{
					this.ocspResponderID = new ResponderID();
					this.ocspResponderID.decode(buffer, true, lenHolder.value);
				}
				else
				{
					throw new Asn1MissingRequiredException(buffer, "ocspResponderID");
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "ocspResponderID");
			}

			// producedAt must follow with the universal GeneralizedTime tag, number 24.
			if (context.matchElemTag(0, 0, 24, lenHolder, false))
			{
				this.producedAt = new Asn1GeneralizedTime(true);
				this.producedAt.decode(buffer, true, lenHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "producedAt");
			}

			// A second GeneralizedTime after producedAt is reported as an order error. Other
			// trailing elements are not checked here.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 24))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalCount = 0;
			// Fields are encoded in reverse order because the buffer fills from the end. The
			// running total then gives the length for the SEQUENCE header, which is written last.
			if (this.producedAt != null)
			{
				totalCount += this.producedAt.encode(buffer, true);
			}
			else
			{
				throw new Asn1MissingRequiredException("producedAt");
			}

			if (this.ocspResponderID != null)
			{
				totalCount += this.ocspResponderID.encode(buffer, true);
			}
			else
			{
				throw new Asn1MissingRequiredException("ocspResponderID");
			}

			if (@explicit)
			{
				totalCount += buffer.encodeTagAndLength(Asn1Tag.CONSTRUCTED_SEQUENCE, totalCount);
			}

			return totalCount;
		}

		public override void print(java.io.PrintStream @out, string varName, int level)
		{
			try
			{
				this.indent(@out, level);
				@out.println(varName + " ::= sequence");
				if (this.ocspResponderID != null)
				{
					this.ocspResponderID.print(@out, "ocspResponderID", level + 1);
				}
			}
			catch (Asn1MissingRequiredException ex)
			{
				throw ex;
			}
			try
			{
				if (this.producedAt != null)
				{
					this.producedAt.print(@out, "producedAt", level + 1);
				}
			}
			catch (Asn1MissingRequiredException ex)
			{
				throw ex;
			}

			// Closes the block opened by the header line.
			this.indent(@out, level);
			@out.println("}");
		}
	}
}
