/*
 * Maps the two-option ASN.1 CHOICE SignaturePolicy onto the runtime's Asn1Choice: option 1 holds
 * an Asn1Null and option 2 holds a SignaturePolicyId. Setters and the constructor store the option
 * through setElement, which gives choiceID and element. decode picks the option from the next tag,
 * and encode and print dispatch on the stored choiceID. Element names for printing come from the
 * static table A, which the static constructor fills before any instance is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[global::System.Serializable]
	public class SignaturePolicy : global::com.garlabex.asn1j.runtime.Asn1Choice
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Choice numbers that match the option numbers passed to setElement in decode and the
		/// setters.
		/// </summary>
		public const byte _SIGNATUREPOLICYIMPLIED = 1;

		public const byte _SIGNATUREPOLICYID = 2;

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeDefaults()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SignaturePolicy()
			: base()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_signaturePolicyId(SignaturePolicyId value)
		{
			// Choice 2 carries the policy identifier; storing it replaces any option set before.
			setElement(2, value);
		}

		public override string getElemName()
		{
			int n = choiceID;
			switch (n)
			{
				case 1:
					{
						// Choice 1 and choice 2 each map to their own table entry; any other
						// choiceID falls back to A[1].
						return A[2];
					}

				case 2:
					{
						return A[3];
					}

				default:
					{
						return A[1];
					}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SignaturePolicy(byte choiceId_, global::com.garlabex.asn1j.runtime.Asn1Type element_)
			: base()
		{
			// Going through sbyte makes byte values above 127 negative. For example, 200 becomes
			// -56, which matches neither option.
			int choiceId = (sbyte)choiceId_;
			setElement(choiceId, element_);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_signaturePolicyImplied()
		{
			// Choice 1 always stores the shared Asn1Null.NullInstance rather than a new object.
			setElement(1, global::com.garlabex.asn1j.runtime.Asn1Null.NullInstance);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
			{
				"com.garlabex.asn1j.runtime.Asn1Exception",
				"java.io.IOException"
		})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			global::com.garlabex.asn1j.runtime.Asn1Tag tag = new global::com.garlabex.asn1j.runtime.Asn1Tag();
			// The tag is read ahead only to choose the option; reset rewinds to this mark so the
			// chosen type decodes its own tag and length with explicit set to true.
			buffer.mark(8);
			int len = buffer.decodeTagAndLength(tag);
			int startCount = buffer.getByteCount();
			// A universal primitive tag 5 (NULL) selects option 1, and a universal constructed tag
			// 16 (SEQUENCE) selects option 2.
			if (tag.equals((short) 0, (short) 0, 5))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1Null signaturePolicyImplied = new global::com.garlabex.asn1j.runtime.Asn1Null();
				signaturePolicyImplied.decode(buffer, true, len);
				setElement(1, signaturePolicyImplied);
			}
			else if (tag.equals((short) 0, (short) 32, 16))
			{
				buffer.reset();
				global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SignaturePolicyId signaturePolicyId = new global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SignaturePolicyId();
				signaturePolicyId.decode(buffer, true, len);
				setElement(2, signaturePolicyId);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, tag);
			}

			int ampl = buffer.getByteCount() - startCount;
			// A len of -9999 skips the check; otherwise the bytes counted since startCount must
			// equal len, or an Asn1InvalidLengthException is thrown.
			if (len == -9999 || len == ampl)
			{
				return;
			}

			throw new Asn1InvalidLengthException();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
			{
				"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// b sums the lengths that the chosen option's encode call returns, so the result is
			// the byte count written by that one option.
			int b = 0;
			int n = choiceID;
			if (n == 1)
			{
				global::com.garlabex.asn1j.runtime.Asn1Null signaturePolicyImplied = (global::com.garlabex.asn1j.runtime.Asn1Null)(object)getElement();
				int implLen = signaturePolicyImplied.encode(buffer, true);
				b += implLen;
			}
			else if (n == 2)
			{
				global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SignaturePolicyId signaturePolicyId = (global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SignaturePolicyId)(object)getElement();
				int idLen = signaturePolicyId.encode(buffer, true);
				b += idLen;
			}
			else
			{
				// Any choiceID other than 1 or 2 cannot be encoded and throws.
				throw new Asn1InvalidChoiceOptionException();
			}

			return b;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[0]).toString());
			// If no option has been set, only the opening and closing lines are printed.
			if ((object)element != null)
				element.print(_out, getElemName(), _level + 1);
			indent(_out, _level);
			_out.println("}");
		}

		private static string[] A;

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static SignaturePolicy()
		{
			A = new string[]
			{
				Reveal("5e"),
				Reveal("@P,jX\\P-k"),
				Reveal("fw\u000FA\u007Fak\u001AJNzr\u0001Lg\\s\u0018Cwpz"),
				Reveal("fw\u000FA\u007Fak\u001AJNzr\u0001Lg\\z")
			};
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.TimestampKey);
		}

		/// <summary>
		/// Each character is XORed with a mask chosen by its position modulo 5. For example, index
		/// 7 gives 7 % 5 = 2, which selects mask 104. The result is interned.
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
						mask = 21;
						break;
					case 1:
						mask = 30;
						break;
					case 2:
						mask = 104;
						break;
					case 3:
						mask = 47;
						break;
					default:
						mask = 30;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		protected SignaturePolicy(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}

}
