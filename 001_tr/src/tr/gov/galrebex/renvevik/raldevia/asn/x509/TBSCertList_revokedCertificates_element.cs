/*
 * Models a three-field BER SEQUENCE and converts it to and from BER. The fields are an INTEGER, a
 * time tagged UTCTime or GeneralizedTime, and an optional constructed SEQUENCE. decode clears the
 * fields and then reads them in that order within the element's length. encode writes them in
 * reverse into the buffer and requires both mandatory fields to be set. equals and hashCode
 * compare the three fields, with two nulls counted as equal. The static constructor fills the
 * shared Texts table used for error messages and print labels.
 */
using System.Runtime.CompilerServices;
using global::System;
using global::java.io;
using global::java.lang;
using global::System.Runtime.Serialization;
using global::com.garlabex.asn1j.runtime;
using global::IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class TBSCertList_revokedCertificates_element : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1BigInteger userCertificate;

		public Time revocationDate;

		/// <summary>
		/// Optional field; when null it is neither encoded nor printed.
		/// </summary>
		public Extensions crlEntryExtensions;
		
		/// <summary>
		/// Filled once by the static constructor. Index 0 labels revocationDate, 1 labels
		/// userCertificate and 2 labels crlEntryExtensions in errors and print, and print appends 3
		/// after the variable name.
		/// </summary>
		private static string[] Texts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void DoNothing()
		{
		}
		
		/// <summary>
		/// Leaves crlEntryExtensions null, so the element encodes without the optional SEQUENCE.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TBSCertList_revokedCertificates_element(Asn1BigInteger userCertificate_, Time revocationDate_)
		{
			this.userCertificate = userCertificate_;
			this.revocationDate = revocationDate_;
		}

		/// <summary>
		/// decode calls this first, so any field absent from the input stays null rather than
		/// keeping an earlier value.
		/// </summary>
		public virtual void ClearFields()
		{
			this.userCertificate = null;
			this.revocationDate = null;
			this.crlEntryExtensions = null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TBSCertList_revokedCertificates_element()
		{
			this.ClearFields();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TBSCertList_revokedCertificates_element(Asn1BigInteger userCertificate_, Time revocationDate_, Extensions crlEntryExtensions_)
		{
			this.userCertificate = userCertificate_;
			this.revocationDate = revocationDate_;
			this.crlEntryExtensions = crlEntryExtensions_;
		}

		/// <summary>
		/// Fields are compared pairwise. Two nulls match, a null against a non-null fails, and
		/// otherwise the field's own equals decides.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!(obj is TBSCertList_revokedCertificates_element))
			{
				return false;
			}
			TBSCertList_revokedCertificates_element tBSCertList_revokedCertificates_element = (TBSCertList_revokedCertificates_element)obj;
			if (this.userCertificate == null)
			{
				if (tBSCertList_revokedCertificates_element.userCertificate != null)
				{
					return false;
				}
			}
			else if (!((Asn1Type)this.userCertificate).equals(tBSCertList_revokedCertificates_element.userCertificate))
			{
				return false;
			}
			if (this.revocationDate == null)
			{
				if (tBSCertList_revokedCertificates_element.revocationDate != null)
				{
					return false;
				}
			}
			else if (!((Asn1Type)this.revocationDate).equals(tBSCertList_revokedCertificates_element.revocationDate))
			{
				return false;
			}
			if (this.crlEntryExtensions == null)
			{
				if (tBSCertList_revokedCertificates_element.crlEntryExtensions != null)
				{
					return false;
				}
			}
			else if (!((Asn1Type)this.crlEntryExtensions).equals(tBSCertList_revokedCertificates_element.crlEntryExtensions))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Starts at 1 and folds in each non-null field as 31*num+hash, skipping null fields
		/// instead of adding 0. For example, if only userCertificate is set and its hash is 5, the
		/// result is 31*1+5 = 36.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int num = 1;
			if (this.userCertificate != null)
			{
				num = 31 * num + ((Asn1Type)this.userCertificate).hashCode();
			}
			if (this.revocationDate != null)
			{
				num = 31 * num + ((Asn1Choice)this.revocationDate).hashCode();
			}
			if (this.crlEntryExtensions != null)
			{
				num = 31 * num + this.crlEntryExtensions.hashCode();
			}
			return num;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag consumes the outer tag and yields the content length;
			// otherwise the caller passes that length in.
			int num5 = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			this.ClearFields();
			// The context bounds reading to num5 bytes, so expired() reports the end of this
			// element's content.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num5);
			IntHolder intHolder = new IntHolder();
			// Tag class 0, primitive, number 2 is the universal INTEGER. On a match, intHolder
			// receives its length.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, TBSCertList_revokedCertificates_element.Texts[1]);
			}
			this.userCertificate = new Asn1BigInteger();
			this.userCertificate.decode(buffer, true, intHolder.value);
			// If the content ends right after the integer, the required time field is missing.
			if (asn1BerDecodeContext.expired())
			{
				throw new Asn1MissingRequiredException(buffer, TBSCertList_revokedCertificates_element.Texts[0]);
			}
			Asn1Tag asn1Tag = buffer.peekTag();
			// Number 23 is UTCTime and 24 is GeneralizedTime. Any other tag is reported as the
			// missing time field.
			if (!asn1Tag.equals(0, 0, 23) && !asn1Tag.equals(0, 0, 24))
			{
				throw new Asn1MissingRequiredException(buffer, TBSCertList_revokedCertificates_element.Texts[0]);
			}
			this.revocationDate = new Time();
			this.revocationDate.decode(buffer, true, intHolder.value);
			// Form 32 with number 16 is a constructed universal SEQUENCE. If it is absent,
			// crlEntryExtensions stays null from ClearFields.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.crlEntryExtensions = new Extensions();
				this.crlEntryExtensions.decode(buffer, true, intHolder.value);
			}
			// A leftover INTEGER or SEQUENCE tag means the fields arrived out of order. Other
			// leftover tags pass without an error.
			if (!asn1BerDecodeContext.expired())
			{
				asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 2) || asn1Tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are written last to first, and the outer tag and length are added at the end
			// once num3 holds the content size, matching a buffer filled from its back.
			int num3 = 0;
			if (this.crlEntryExtensions != null)
			{
				int num4 = this.crlEntryExtensions.encode(buffer, true);
				num3 += num4;
			}
			// Each required field that is null throws with its Texts label.
			if (this.revocationDate == null)
			{
				throw new Asn1MissingRequiredException(TBSCertList_revokedCertificates_element.Texts[0]);
			}
			int num5 = this.revocationDate.encode(buffer, true);
			num3 += num5;
			if (this.userCertificate == null)
			{
				throw new Asn1MissingRequiredException(TBSCertList_revokedCertificates_element.Texts[1]);
			}
			num5 = this.userCertificate.encode(buffer, true);
			num3 += num5;
			// With explicit false, no outer tag is written and the returned count covers the
			// content only.
			if (@explicit)
			{
				num3 += buffer.encodeTagAndLength(Asn1Tag.azl, num3);
			}
			return num3;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// Prints a header line and then each non-null field one level deeper. The closing
			// brace goes back at the header's indent.
			this.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(TBSCertList_revokedCertificates_element.Texts[3]).toString());
			if (this.userCertificate != null)
			{
				this.userCertificate.print(_out, TBSCertList_revokedCertificates_element.Texts[1], _level + 1);
			}
			if (this.revocationDate != null)
			{
				this.revocationDate.print(_out, TBSCertList_revokedCertificates_element.Texts[0], _level + 1);
			}
			if (this.crlEntryExtensions != null)
			{
				this.crlEntryExtensions.print(_out, TBSCertList_revokedCertificates_element.Texts[2], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}
		
		static TBSCertList_revokedCertificates_element()
		{
			string[] texts = new string[4];
			// Each label is stored masked and is unmasked by Reveal when the class loads.
			texts[0] = TBSCertList_revokedCertificates_element.Reveal("»÷3ú¦ß xÊþ&Ãí-6[B15\u0005\u000e)µÒJ´F/¼þý¿Ô@é¡ÍáC¯mú\u001b!~{ë¯Â¦Zým@]\u0007ÑæÐËþ²±ð¼õG\u001a0\u0018Ä\n");
			texts[1] = TBSCertList_revokedCertificates_element.Reveal("»÷3ú¦ß xõÊöÀÉýt\u0003vöÞ%±ßâFd¦sE¥rG±J;\u000f¬¥úp\rW\u000fÚªóà[ö\u0005OqÉÿÅM§\u001c*WÔ&ÏÃÌú]õÈÕEé+ó>%¡Ñàãö\u0011©\u0018Ýj¿c®ïPÐä2\\\u0018Ä\b");
			texts[2] = TBSCertList_revokedCertificates_element.Reveal("»÷3ú¦ß xýýØäàO\u0018\u007f¿\u000e<¦ß\u007fG>;\u000f¬¦û\u0000_ûò³²ÿ±¾Î¯\u0014ÿòò²çë\u0006ÛW®hÀI\u007f¦Ò:Z.ñ}Í\u0000íâË©«ùRig\u0003bq¯À]6\u0006H§/ø>`{\u0085");
			texts[3] = TBSCertList_revokedCertificates_element.Reveal("0\u0018");
			TBSCertList_revokedCertificates_element.Texts = texts;
			Asn1Type.setKey(EncodingKeys.meq);
		}

		/// <summary>
		/// XORs each char with a mask picked by its index modulo 5 from the cycle 16, 99, 50, 1,
		/// 121. For example, index 0 uses 16 and index 6 uses 99. The result is interned, so equal
		/// labels share one string instance.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 16;
					break;
				case 1:
					mask = 99;
					break;
				case 2:
					mask = 50;
					break;
				case 3:
					mask = 1;
					break;
				default:
					mask = 121;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// Deserialization constructor. The base restores state from info, and this body sets no
		/// fields of its own.
		/// </summary>
		[HideFromJava]
		protected TBSCertList_revokedCertificates_element(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
