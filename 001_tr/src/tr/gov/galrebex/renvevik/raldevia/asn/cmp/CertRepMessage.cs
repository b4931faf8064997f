/*
 * Holds a message with an optional caPubs field and a required response sequence, and passes the
 * BER work for each field to that field's own type. decode reads the optional element first and
 * then the required one, and it rejects either tag if it appears again afterwards. encode writes
 * the fields in reverse order, response before caPubs, and adds the outer tag and length only when
 * explicit is set. print writes an indented tree, using the ElementNames labels that the static
 * constructor builds through Unscramble.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class CertRepMessage : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		public CertRepMessage_caPubs caPubs;
		
		public _SeqOfCertResponse response;
		
		private const long serialVersionUID = 55L;

		private static readonly string[] ElementNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeTypes()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertRepMessage(_SeqOfCertResponse response_)
		{
			response = response_;
		}
		
		/// <summary>
		/// Clears both fields. decode calls this first so that a reused instance keeps no caPubs
		/// from an earlier decode when the new input has none.
		/// </summary>
		public virtual void  Reset()
		{
			caPubs = null;
			response = null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        public CertRepMessage()
		{
			Reset();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertRepMessage(CertRepMessage_caPubs caPubs_, _SeqOfCertResponse response_)
		{
			caPubs = caPubs_;
			response = response_;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int len;
			// With explicit tagging, the outer tag is read here and its length bounds the context
			// below. Otherwise the caller has already read the tag and passes the length in.
			if (@explicit) len = matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
			else len = implicitLength;
			
			Reset();
			
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, len);
			global::com.garlabex.asn1j.runtime.IntHolder lenHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			
			// caPubs is optional, so a failed match throws nothing and the field stays null from
			// Reset.
			if (context.matchElemTag(128, 32, 1, lenHolder, false))
			{
				caPubs = new CertRepMessage_caPubs();
				caPubs.decode(buffer, true, lenHolder.value);
			}

			// The required response element must come next as a universal constructed tag 16,
			// which is SEQUENCE in BER. If it is absent, the method throws with the label at
			// ElementNames[2].
			if (context.matchElemTag(0, 32, 16, lenHolder, false))
			{
				response = new _SeqOfCertResponse();
				response.decode(buffer, true, lenHolder.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[2]);
			}

			// When the outer value uses indefinite length, the end-of-contents marker must still
			// be read so that the buffer ends up past this value.
			if (context.expired())
			{
				if (@explicit && len == global::com.garlabex.asn1j.runtime.Asn1Type.INDEFINITE_LENGTH)
					matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.EOC);
				return ;
			}
			global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
			
			// A further element with either known tag is a repeated or out-of-order field and is
			// rejected. Any other tag is returned without being read.
			if (tag.equals(128, 32, 1) || tag.equals(0, 32, 16))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalBytesEncoded = 0;
			int bytesEncoded;
            // The buffer is filled from its end, as the reverse loop in CertRepMessage_caPubs also
            // shows. So the last field is written first, and the outer tag comes after the content
            // whose length it carries.
            if (response != null)
            {
                bytesEncoded = response.encode(buffer, true);
                totalBytesEncoded += bytesEncoded;
            }
            else
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[2]);
            }
			if (caPubs != null)
			{
				bytesEncoded = caPubs.encode(buffer, true);
				totalBytesEncoded += bytesEncoded;
			}
			
			if (@explicit)
			{
				totalBytesEncoded += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, totalBytesEncoded);
			}
			return totalBytesEncoded;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + ElementNames[1]);
			if (caPubs != null)
			{
				caPubs.print(_out, ElementNames[0], _level + 1);
			}
			if (response != null)
			{
				response.print(_out, ElementNames[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		static CertRepMessage()
		{
			ElementNames = new string[]
			{
				Unscramble("Gj9\rfW"),
				Unscramble("\u0004p"),
				Unscramble("Vn\u001A\u0008kJx\u000C")
			};
			// Runs once before the type is first used, so the labels and the key setting are
			// shared by every instance.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		/// <summary>
		/// Applies a character-wise XOR in which position i uses the (i mod 5)th of five fixed
		/// masks, so applying it twice returns the input. The result is interned so that equal
		/// labels share one string.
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
						mask = 36;
						break;
					case 1:
						mask = 11;
						break;
					case 2:
						mask = 105;
						break;
					case 3:
						mask = 120;
						break;
					default:
						mask = 4;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

        protected CertRepMessage(global::System.Runtime.Serialization.SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
	}
}
