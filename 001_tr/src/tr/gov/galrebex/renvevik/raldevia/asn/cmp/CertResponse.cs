/*
 * Holds one certificate response as an ASN.1 SEQUENCE of a required INTEGER request id, a required
 * status info, an optional certified key pair and an optional octet string, and converts it to and
 * from BER. decode first clears the fields with init, then reads the elements in that fixed order
 * and throws when either required one is absent. encode writes the same fields back, and print
 * dumps the set fields as an indented tree. Field labels used in exception messages and printing
 * come from the static array A, filled once by the static constructor.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	using System;
	using System.Runtime.CompilerServices;
	using java.io;
	using com.garlabex.asn1j.runtime;
	using IKVM.Attributes;

	[Serializable]
	public class CertResponse : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public Asn1Integer certReqId;
		public PKIStatusInfo status;
		public CertifiedKeyPair certifiedKeyPair;
		public Asn1OctetString rspInfo;
		/// <summary>
		/// Five labels: index 0 is appended to the variable name that opens the printed block, and
		/// indexes 1 to 4 name status, certReqId, certifiedKeyPair and rspInfo.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertResponse()
			: base()
		{
			// Starts with every field null; the other constructors leave unset fields at their
			// default null as well.
			init();
		}
	
		public virtual void init()
		{
			certReqId = null;
			status = null;
			certifiedKeyPair = null;
			rspInfo = null;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertResponse(Asn1Integer certReqId_, PKIStatusInfo status_, CertifiedKeyPair certifiedKeyPair_, Asn1OctetString rspInfo_)
			: base()
		{
			certReqId = certReqId_;
			status = status_;
			certifiedKeyPair = certifiedKeyPair_;
			rspInfo = rspInfo_;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertResponse(Asn1Integer certReqId_, PKIStatusInfo status_)
			: base()
		{
			certReqId = certReqId_;
			status = status_;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertResponse(long certReqId_, PKIStatusInfo status_, CertifiedKeyPair certifiedKeyPair_, byte[] rspInfo_)
			: base()
		{
			certReqId = new Asn1Integer(certReqId_);
			status = status_;
			certifiedKeyPair = certifiedKeyPair_;
			rspInfo = new Asn1OctetString(rspInfo_);
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertResponse(long certReqId_, PKIStatusInfo status_)
			: base()
		{
			certReqId = new Asn1Integer(certReqId_);
			status = status_;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging, the outer universal SEQUENCE tag is matched here and its
			// length used; otherwise the caller supplies the length of the implicitly tagged
			// content.
			int lenDecoded = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.UNI_SEQ) : implicitLength;
			// Clears values from any earlier decode, so absent optional fields end up null.
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, lenDecoded);
			IntHolder elemLen = new IntHolder();
			// (0,0,2) is the universal INTEGER tag; a missing request id throws an exception
			// naming that field.
			if (context.matchElemTag((short)0, (short)0, 2, elemLen, false))
			{
				certReqId = new Asn1Integer();
				certReqId.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[2]);
			}
			if (context.matchElemTag((short)0, (short)32, 16, elemLen, false))
			{
				status = new PKIStatusInfo();
				status.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[1]);
			}
			// Uses the same constructed SEQUENCE tag as status, so only position tells the two
			// apart: the first SEQUENCE is always taken as status.
			if (context.matchElemTag((short)0, (short)32, 16, elemLen, false))
			{
				certifiedKeyPair = new CertifiedKeyPair();
				certifiedKeyPair.decode(buffer, true, elemLen.value);
			}
			if (context.matchElemTag((short)0, (short)0, 4, elemLen, false))
			{
				rspInfo = new Asn1OctetString();
				rspInfo.decode(buffer, true, elemLen.value);
			}
			// Leftover content that starts with any tag of this sequence means elements were out
			// of order or repeated; content with other tags is left unread.
			if (!context.expired())
			{
				Asn1Tag peekTag = buffer.peekTag();
				if (peekTag.equals((short)0, (short)0, 2) ||
					peekTag.equals((short)0, (short)32, 16) ||
					peekTag.equals((short)0, (short)0, 4))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
	
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalEncoded = 0;
			int encoded;
			// Fields are written last to first, and the sequence header after them, because the
			// encode buffer is filled from the end backwards; optional fields are skipped when
			// null.
			if (rspInfo != null)
			{
				encoded = rspInfo.encode(buffer, true);
				totalEncoded += encoded;
			}
			if (certifiedKeyPair != null)
			{
				encoded = certifiedKeyPair.encode(buffer, true);
				totalEncoded += encoded;
			}
			// Required fields are checked only when reached, so optional fields may already be in
			// the buffer when this throws.
			if (status == null)
			{
				throw new Asn1MissingRequiredException(A[1]);
			}
			encoded = status.encode(buffer, true);
			totalEncoded += encoded;
			if (certReqId == null)
			{
				throw new Asn1MissingRequiredException(A[2]);
			}
			encoded = certReqId.encode(buffer, true);
			totalEncoded += encoded;
			if (@explicit)
			{
				// The length is the content size summed so far; for example, a 3-byte id plus a
				// 5-byte status gives 8.
				totalEncoded += buffer.encodeTagAndLength(Asn1Tag.UNI_SEQ, totalEncoded);
			}
			return totalEncoded;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// Only non-null fields are printed, each one level deeper than the opening line and
			// the closing brace.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[0]).toString());
			if (certReqId != null)
			{
				certReqId.print(_out, A[2], _level + 1);
			}
			if (status != null)
			{
				status.print(_out, A[1], _level + 1);
			}
			if (certifiedKeyPair != null)
			{
				certifiedKeyPair.print(_out, A[3], _level + 1);
			}
			if (rspInfo != null)
			{
				rspInfo.print(_out, A[4], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
	
		/// <summary>
		/// XORs each char with a mask chosen by its index modulo 5, cycling through five fixed
		/// values, and interns the result; applying it twice gives back the input.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 106;
					break;
				case 1:
					mask = 25;
					break;
				case 2:
					mask = 76;
					break;
				case 3:
					mask = 9;
					break;
				default:
					mask = 7;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	
		/// <summary>
		/// Builds A once per type load, then passes CmpKeyHolder.Key2 to Asn1Type.setKey.
		/// </summary>
		static CertResponse()
		{
			string[] array = new string[5];
			array[0] = Unscramble("Jb");
			array[1] = Unscramble("\u0019m-}r\u0019");
			array[2] = Unscramble("\t|>}U\u000Fh\u0005m");
			array[3] = Unscramble("\t|>}n\u000Cp)mL\u000F`\u001Chn\u0018");
			array[4] = Unscramble("\u0018j<@i\u000Cv");
			A = array;
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}
	}
}
