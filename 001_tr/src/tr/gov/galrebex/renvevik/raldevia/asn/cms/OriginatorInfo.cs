/*
 * Holds an optional certificate set and optional revocation info as a two-field ASN.1 type,
 * decoding and encoding them as BER through the asn1j runtime. decode clears both fields with
 * init, then reads certs under tag (128, 32, 0) and crls under tag (128, 32, 1), in that order.
 * encode writes only the non-null fields and returns the total byte count. print writes an
 * indented, labelled dump using label strings built once in the static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class OriginatorInfo : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CertificateSet certs;

		public RevocationInfoChoices crls;

		/// <summary>
		/// Labels used by print: entry 2 follows the variable name, entry 1 precedes certs and
		/// entry 0 precedes crls.
		/// </summary>
		private static readonly string[] Labels;

		static OriginatorInfo()
		{
			string[] labels = new string[3];
			labels[0] = Reveal("\u001FF:z");
			labels[1] = Reveal("\u001FQ$})");
			labels[2] = Reveal("\\O");
			Labels = labels;
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		/// <summary>
		/// Restores each label by XOR-ing character i with entry i mod 5 of a five-value mask
		/// cycle, so index 5 reuses the mask of index 0; the result is interned.
		/// </summary>
		private static string Reveal(string value)
		{
			char[] chars = value.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 124;
					break;
				case 1:
					mask = 52;
					break;
				case 2:
					mask = 86;
					break;
				case 3:
					mask = 9;
					break;
				default:
					mask = 90;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OriginatorInfo()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging the outer Asn1Tag.azl is matched and its length is used;
			// otherwise the caller's implicit length bounds the decode context.
			int length = @explicit ? matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;
			// Clears both fields so that an absent element stays null instead of keeping a value
			// from an earlier decode.
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder len = new global::com.garlabex.asn1j.runtime.IntHolder();
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, len, true))
			{
				int byteCount = buffer.getByteCount();
				certs = new CertificateSet();
				certs.decode(buffer, false, len.value);
				// The bytes the child consumed must equal the declared element length unless that
				// length is -9999, in which case an Asn1Tag.azk is matched after the child
				// instead.
				int i = buffer.getByteCount() - byteCount;
				if (i != len.value && len.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
				if (len.value == -9999)
				{
					matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azk);
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 1, len, true))
			{
				int byteCount2 = buffer.getByteCount();
				crls = new RevocationInfoChoices();
				crls.decode(buffer, false, len.value);
				int i = buffer.getByteCount() - byteCount2;
				if (i != len.value && len.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
				if (len.value == -9999)
				{
					matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azk);
				}
			}
			// If content remains and the next tag is still 0 or 1, an element came out of order or
			// was repeated, so Asn1SeqOrderException is thrown.
			if (!asn1BerDecodeContext.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
			// A -9999 outer length needs a closing Asn1Tag.azk after the contents.
			if (@explicit && length == -9999)
			{
				matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azk);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are encoded crls first, then certs, the reverse of decode order; each child's
			// byte count gets its element tag and length header added before joining the total.
			int num = (@explicit ? 1 : 0);
			int num2 = 0;
			if (crls != null)
			{
				int num3 = crls.encode(buffer, false);
				num3 += buffer.encodeTagAndLength(128, 32, 1, num3);
				num2 += num3;
			}
			if (certs != null)
			{
				int num3 = certs.encode(buffer, false);
				num3 += buffer.encodeTagAndLength(128, 32, 0, num3);
				num2 += num3;
			}
			// The outer Asn1Tag.azl header is added only for explicit encoding and covers the
			// summed content length.
			if (num != 0)
			{
				num2 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + Labels[2]);
			if (certs != null)
			{
				certs.print(_out, Labels[1], _level + 1);
			}
			if (crls != null)
			{
				crls.print(_out, Labels[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Resets both optional fields to null; the default constructor and decode both call it.
		/// </summary>
		public virtual void init()
		{
			certs = null;
			crls = null;
		}

		/// <summary>
		/// Assigns the arguments directly without calling init; either may be null, and encode and
		/// print then skip that field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OriginatorInfo(CertificateSet certs_, RevocationInfoChoices crls_)
		{
			certs = certs_;
			crls = crls_;
		}

		protected OriginatorInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
