/*
 * Models an ASN.1 SEQUENCE made of a required object identifier and an optional qualifier
 * sequence, and converts it to and from BER. decode reads the outer tag only when explicit, clears
 * both fields through init, then requires the identifier and accepts the qualifiers if present.
 * encode writes the components and adds the outer header last. print, equals and hashCode all
 * treat either field as possibly null. A static constructor fills the label table A through
 * Unscramble, and print and the missing-field errors read labels from it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class PolicyInformation : com.garlabex.asn1j.runtime.Asn1Type
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyInformation(int[] policyIdentifier_)
		{
			policyIdentifier = new Asn1ObjectIdentifier(policyIdentifier_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyInformation()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int num = (@explicit ? 1 : 0);
			// When explicit, the outer SEQUENCE tag is matched here and its length is used;
			// otherwise the content length comes from the caller as implicitLength.
			int num2 = ((num == 0) ? implicitLength : Asn1Type.matchTag(buffer, Asn1Tag.azl));
			// Clearing both fields first stops a reused instance from keeping a qualifier list
			// from an earlier decode when this input has none.
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num2);
			IntHolder intHolder = new IntHolder();
			// Tag (0, 0, 6) is universal, primitive, number 6, the BER OBJECT IDENTIFIER; if it is
			// absent decoding fails, since the identifier is required.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
			{
				policyIdentifier = new Asn1ObjectIdentifier();
				policyIdentifier.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			// Tag (0, 32, 16) is a constructed universal SEQUENCE; this element is optional, so no
			// match just leaves policyQualifiers null.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				policyQualifiers = new PolicyInformation_policyQualifiers();
				policyQualifiers.decode(buffer, true, intHolder.value);
			}
			// Leftover content that starts with either known tag means an element came out of
			// order or was repeated, so it is rejected; other trailing tags pass.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 6) || asn1Tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = (@explicit ? 1 : 0);
			int num2 = 0;
			// Components are written qualifiers first, then identifier; the header is added after
			// both, once num2 holds the full content length.
			if (policyQualifiers != null)
			{
				int num3 = policyQualifiers.encode(buffer, true);
				num2 += num3;
			}
			if (policyIdentifier != null)
			{
				int num3 = policyIdentifier.encode(buffer, true);
				num2 += num3;
			}
			else
			{
				// A null identifier cannot be encoded because the field is required; A[0] names it
				// in the error.
				throw new Asn1MissingRequiredException(A[0]);
			}
			if (num != 0)
			{
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// A[1] follows the variable name on the opening line, and the closing brace is printed
			// at the same indent level.
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[1]).toString());
			if (policyIdentifier != null)
			{
				policyIdentifier.print(_out, A[0], _level + 1);
			}
			if (policyQualifiers != null)
			{
				policyQualifiers.print(_out, A[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Starts at 1 and folds in each non-null field times 31; with both fields null the
			// result stays 1, which agrees with equals treating two null fields as equal.
			int num = 1;
			if (policyIdentifier != null)
			{
				num = 31 * num + policyIdentifier.hashCode();
			}
			if (policyQualifiers != null)
			{
				num = 31 * num + policyQualifiers.hashCode();
			}
			return num;
		}

		public virtual void init()
		{
			policyIdentifier = null;
			policyQualifiers = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyInformation(Asn1ObjectIdentifier policyIdentifier_, PolicyInformation_policyQualifiers policyQualifiers_)
		{
			policyIdentifier = policyIdentifier_;
			policyQualifiers = policyQualifiers_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyInformation(Asn1ObjectIdentifier policyIdentifier_)
		{
			policyIdentifier = policyIdentifier_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyInformation(int[] policyIdentifier_, PolicyInformation_policyQualifiers policyQualifiers_)
		{
			policyIdentifier = new Asn1ObjectIdentifier(policyIdentifier_);
			policyQualifiers = policyQualifiers_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is PolicyInformation))
			{
				return false;
			}
			PolicyInformation policyInformation = (PolicyInformation)obj;
			if (policyIdentifier == null)
			{
				if (policyInformation.policyIdentifier != null)
				{
					return false;
				}
			}
			else if (!((Asn1Type)policyIdentifier).equals(policyInformation.policyIdentifier))
			{
				return false;
			}
			if (policyQualifiers == null)
			{
				if (policyInformation.policyQualifiers != null)
				{
					return false;
				}
			}
			else if (!((Asn1Type)policyQualifiers).equals(policyInformation.policyQualifiers))
			{
				return false;
			}
			return true;
		}

		static PolicyInformation()
		{
			A = new string[]
			{
				Unscramble(""),
				Unscramble("^\u001C"),
				Unscramble("")
			};
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		/// <summary>
		/// XORs each character with a mask picked by its position modulo 5, so index 7 uses 7 % 5 =
		/// 2 and mask 110; the result is interned so equal labels share one instance.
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
					mask = 126;
					break;
				case 1:
					mask = 103;
					break;
				case 2:
					mask = 110;
					break;
				case 3:
					mask = 39;
					break;
				default:
					mask = 122;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Used by .NET serialization to rebuild an instance; all restoring of state is left to the
		/// base constructor.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected PolicyInformation(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier policyIdentifier;

		public PolicyInformation_policyQualifiers policyQualifiers;
	}
}
