/*
 * Models an ASN.1 SEQUENCE with a required INTEGER action and an optional nested SEQUENCE
 * pubInfos, and supports BER decoding, BER encoding and an indented text dump. decode clears both
 * fields through init, reads action, then reads pubInfos if its tag comes next, and rejects a
 * repeated or misplaced field tag. encode writes the fields last to first and adds the outer tag
 * after them. The static constructor fills Texts, whose entries label the fields in print and in
 * missing-field errors, and registers CrmfKeyMaterial.KeyBytes with Asn1Type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using java.lang;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
    [Serializable]
    public class PKIPublicationInfo : Asn1Type
    {
        private new const long serialVersionUID = 55L;

        public PKIPublicationInfo_action action;

        public PKIPublicationInfo_pubInfos pubInfos;

        private static readonly string[] Texts;

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TouchStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIPublicationInfo()
		{
			init();
		}

		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is set, matchTag consumes the outer tag and returns its content
			// length; otherwise the caller has already read the tag and passes the length in.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// The first element must be a universal primitive INTEGER (class 0, form 0, number 2),
			// and intHolder receives its length.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, Texts[0]);
			}
			action = new PKIPublicationInfo_action();
			action.decode(buffer, true, intHolder.value);
			// Any nonzero CertId.TagCheckMode fails the decode here with the same missing-field
			// error, even though action was read.
			if (CertId.TagCheckMode != 0)
			{
				throw new Asn1MissingRequiredException(buffer, Texts[0]);
			}
			// pubInfos is optional and is decoded only if the next element is a universal
			// constructed SEQUENCE (form 32, number 16).
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				pubInfos = new PKIPublicationInfo_pubInfos();
				pubInfos.decode(buffer, true, intHolder.value);
			}
			// Leftover content is accepted unless its next tag repeats one of this type's field
			// tags, which means a field is duplicated or out of order.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 2) || asn1Tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			// Fields go in last to first because the outer tag and length are written after the
			// contents they measure, so the buffer is built back to front.
			if (pubInfos != null)
			{
				num += pubInfos.encode(buffer, true);
			}
			if (action == null)
			{
				throw new Asn1MissingRequiredException(Texts[0]);
			}
			num += action.encode(buffer, true);
			if (CertId.TagCheckMode != 0)
			{
				throw new Asn1MissingRequiredException(Texts[0]);
			}
            if (@explicit)
			{
				num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(Texts[2]).toString());
			if (action != null)
			{
				action.print(_out, Texts[0], _level + 1);
			}
			if (pubInfos != null)
			{
				pubInfos.print(_out, Texts[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public virtual void init()
		{
			action = null;
			pubInfos = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIPublicationInfo(PKIPublicationInfo_action action_, PKIPublicationInfo_pubInfos pubInfos_)
		{
			action = action_;
			pubInfos = pubInfos_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIPublicationInfo(PKIPublicationInfo_action action_)
		{
			action = action_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIPublicationInfo(long action_, PKIPublicationInfo_pubInfos pubInfos_)
		{
			action = new PKIPublicationInfo_action(action_);
			pubInfos = pubInfos_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIPublicationInfo(long action_)
		{
			action = new PKIPublicationInfo_action(action_);
		}

		static PKIPublicationInfo()
		{
			Texts = new string[3];
			Texts[0] = Unmask("\nV*4\u0013\u0005");
			Texts[1] = Unmask("\u001B@<\u0014\u0012\rZ-");
			Texts[2] = Unmask("KN");
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		/// <summary>
		/// Each char is XORed with a key chosen by its index mod 5; for example, index 7 gives 7 %
		/// 5 = 2 and key 94. Applying the same pass again restores the input, and each result is
		/// interned.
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
					key = 107;
					break;
				case 1:
					key = 53;
					break;
				case 2:
					key = 94;
					break;
				case 3:
					key = 93;
					break;
				default:
					key = 124;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected PKIPublicationInfo(SerializationInfo P_0, StreamingContext P_1) : base(P_0, P_1)
		{
		}
	}
}
