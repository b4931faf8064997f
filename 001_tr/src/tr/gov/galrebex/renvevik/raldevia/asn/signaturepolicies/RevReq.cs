/*
 * Represents an ASN.1 SEQUENCE that holds a required ENUMERATED value and an optional nested
 * SEQUENCE of extensions, read and written as BER. decode clears both fields with init, then
 * matches the enumerated element and then the optional extensions. After that it rejects a
 * leftover element of either known tag. encode writes the same members in reverse order, so the
 * length it has totalled can go into the SEQUENCE header last. print and the missing-field errors
 * take their names from Labels, which the static constructor builds with DecodeLabel.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;


namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class RevReq : Asn1Type
	{
		
		private const long serialVersionUID = 55L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PreloadTypes()
        {
        }

        public EnuRevReq enuRevReq;
		
		public SignPolExtensions exRevReq;
		
		[ModifiersAttribute(Modifiers.Static|Modifiers.Private|Modifiers.Final)]
		private static string[] Labels;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RevReq()
		{
			enuRevReq=null;
			init();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the SEQUENCE tag is consumed here and its content length is returned;
			// otherwise the caller has already read the tag and passes the length in.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// Universal primitive tag 10 is ENUMERATED. It must come first, or decoding fails with
			// the missing-required error naming Labels[0].
			if(context.matchElemTag(0, 0, 10, elemLength, false))
			{
				int value = buffer.decodeEnumValue(Asn1Enumerated.EnumeratedTag, true, elemLength.value);
				enuRevReq = EnuRevReq.valueOf(value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}
			// Universal constructed (32) tag 16 is a SEQUENCE. When it is absent, exRevReq stays
			// null from init.
			if(context.matchElemTag(0, 32, 16, elemLength, false))
			{
				exRevReq = new SignPolExtensions();
				exRevReq.decode(buffer, true, elemLength.value);
			}
			// Content left in the context that starts with either member tag means a repeated or
			// misplaced member. Any other trailing tag is left unread without error.
			if(!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if(tag.equals(0, 0, 10) || tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute( new string[]{"com.garlabex.asn1j.runtime.Asn1Exception"} )]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Members are encoded last to first, the reverse of the order decode reads them, and
			// the SEQUENCE header is added once the total content length is known.
			int length = 0;
			if(exRevReq!=null)
			{
				int elemLength = exRevReq.encode(buffer, true);
				length += elemLength;
			}
			if(enuRevReq==null)
			{
				throw new Asn1MissingRequiredException(Labels[0]);
			}
			int enumLength = enuRevReq.encode(buffer, true);
			length += enumLength;
			if(@explicit)
			{
				int tagLength = buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
				length += tagLength;
			}
			return length;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// The header line is varName followed by Labels[2]. Members print one level deeper,
			// and a closing brace at the caller's level ends the block.
			_out.println(new StringBuilder().append(_varName).append(Labels[2]).toString());
			if(enuRevReq!=null)
			{
				enuRevReq.print(_out, Labels[0], _level+1);
			}
			if(exRevReq!=null)
			{
				exRevReq.print(_out, Labels[1], _level+1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		
		/// <summary>
		/// Clears both members, so an instance reused by decode keeps nothing from an earlier
		/// decode.
		/// </summary>
		public virtual void init()
		{
			enuRevReq=null;
			exRevReq=null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RevReq(EnuRevReq enuRevReq_, SignPolExtensions exRevReq_)
		{
			enuRevReq=null;
			enuRevReq=enuRevReq_;
			exRevReq=exRevReq_;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        public RevReq(EnuRevReq enuRevReq_)
		{
			enuRevReq=null;
			enuRevReq=enuRevReq_;
		}
		
		static RevReq()
		{
			Labels = new string[] { DecodeLabel(""), DecodeLabel("\u001Bp6b_,m\u0015"), DecodeLabel("^s") };
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		/// <summary>
		/// XORs each character with one of five masks that repeat by position. For example, index 7
		/// gives 7 % 5 = 2, so mask 100 is used. The result is interned, so equal labels share one
		/// string instance.
		/// </summary>
		private static string DecodeLabel(string text)
		{
			char[] chars = text.ToCharArray();
			for(int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch(index % 5)
				{
					case 0:
						mask = 126;
						break;
					case 1:
						mask = 8;
						break;
					case 2:
						mask = 100;
						break;
					case 3:
						mask = 7;
						break;
					default:
						mask = 41;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		[HideFromJava]
		protected RevReq(SerializationInfo d, StreamingContext e) : base(d, e)
		{
		}
	}
}
