/*
 * Holds an ASN.1 sequence made of an object identifier followed by an open-type value, and
 * supports BER decoding and encoding, printing, and field-by-field equality and hashing. decode
 * reads the identifier and then the qualifier within the sequence bounds. encode writes them in
 * the opposite order and then adds the sequence header. The static constructor builds the labels
 * used in exception messages and printed output before any instance is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class PolicyQualifierInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier policyQualifierId;

		public Asn1OpenType qualifier;

		private static string[] Labels;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyQualifierInfo(int[] policyQualifierId_, Asn1OpenType qualifier_)
		{
			policyQualifierId = new Asn1ObjectIdentifier(policyQualifierId_);
			qualifier = qualifier_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = 1;
			// Null fields are skipped, so an empty instance hashes to 1, and an instance with only
			// an identifier whose hash is h gives 31 + h.
			if (policyQualifierId != null)
			{
				hash = (31 * hash + policyQualifierId.hashCode());
			}
			if (qualifier != null)
			{
				hash = (31 * hash + qualifier.hashCode());
			}
			return hash;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyQualifierInfo()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool enabled = AlgorithmIdentifier.IsEnabled;
			// With an explicit tag, the length comes from the SEQUENCE header that matchTag
			// consumes; otherwise the caller supplies the length.
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQ) : implicitLength;
			// Clearing the fields first means a decode that throws leaves only the fields it had
			// already read.
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// The identifier is required first; any other leading tag throws the missing-element
			// exception with the identifier's label.
			if (!context.matchElemTag(0, 0, 6, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}
			policyQualifierId = new Asn1ObjectIdentifier();
			policyQualifierId.decode(buffer, true, elemLength.value);
			if (enabled)
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}
			// If the sequence bounds are used up after the identifier, the required qualifier is
			// absent.
			if (context.expired())
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			qualifier = new Asn1OpenType();
			// The open type is decoded with a length of 0, so it takes whatever element comes
			// next.
			qualifier.decode(buffer, true, 0);
			if (enabled)
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			// Leftover content that begins with another identifier tag counts as elements out of
			// order rather than as extra data.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool enabled = AlgorithmIdentifier.IsEnabled;
			int length = 0;
			// Fields are written in the reverse of the order decode reads them, and the header is
			// added last. For example, if the qualifier takes 10 bytes and the identifier takes 5,
			// encodeTagAndLength receives 15, and its result is added to the total.
			if (qualifier != null)
			{
				length += qualifier.encode(buffer, true);
			}
			if (qualifier == null || enabled)
			{
				throw new Asn1MissingRequiredException(Labels[2]);
			}
			if (policyQualifierId != null)
			{
				length += policyQualifierId.encode(buffer, true);
			}
			if (policyQualifierId == null || enabled)
			{
				throw new Asn1MissingRequiredException(Labels[0]);
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.SEQ, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + Labels[1]);
			if (policyQualifierId != null)
			{
				policyQualifierId.print(_out, Labels[0], _level + 1);
			}
			if (qualifier != null)
			{
				qualifier.print(_out, Labels[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public virtual void init()
		{
			policyQualifierId = null;
			qualifier = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyQualifierInfo(Asn1ObjectIdentifier policyQualifierId_, Asn1OpenType qualifier_)
		{
			policyQualifierId = policyQualifierId_;
			qualifier = qualifier_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is PolicyQualifierInfo))
			{
				return false;
			}
			PolicyQualifierInfo other = (PolicyQualifierInfo)obj;
			// A null field equals only a null field; otherwise the field's own equals decides.
			if (policyQualifierId == null)
			{
				if (other.policyQualifierId != null)
				{
					return false;
				}
			}
			else if (!policyQualifierId.equals(other.policyQualifierId))
			{
				return false;
			}
			if (qualifier == null)
			{
				if (other.qualifier != null)
				{
					return false;
				}
			}
			else if (!qualifier.equals(other.qualifier))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each character is XORed with a key that repeats every five positions, and the result is
		/// interned.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 48;
					break;
				case 1:
					key = 101;
					break;
				case 2:
					key = 36;
					break;
				case 3:
					key = 70;
					break;
				default:
					key = 118;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static PolicyQualifierInfo()
		{
			string[] labels = new string[3];
			labels[0] = Unscramble("3\u0019p:\u001ep\u0012{");
			labels[1] = Unscramble("\u0010\u001E");
			labels[2] = Unscramble("A\u0010E*\u001FV\u000CA4");
			Labels = labels;
			// Registers a key with the base type once per type initialisation.
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		[HideFromJava]
		protected PolicyQualifierInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void NoOp()
		{
		}
	}
}
