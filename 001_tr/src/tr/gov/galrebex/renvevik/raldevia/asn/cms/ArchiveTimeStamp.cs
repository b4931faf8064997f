/*
 * Maps an ASN.1 SEQUENCE of three optional, explicitly tagged members and one required ContentInfo
 * onto public fields, with BER decode, encode and an indented text dump. decode reads the members
 * in tag order [0], [1], [2] and then the universal SEQUENCE, handing each to the member type's
 * own decode. encode walks them in reverse, timeStamp first, and wraps each optional member in its
 * context tag. The static array A, built once when the type loads, supplies the labels for print
 * and the name given in missing-member exceptions.
 */
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class ArchiveTimeStamp : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm;

		public Attributes attributes;

		public _SeqOfPartialHashtree reducedHashtree;

		public ContentInfo timeStamp;

		private static string[] A;

		/// <summary>
		/// Nulls all four members; decode calls it first so that a reused instance keeps nothing
		/// from an earlier decode.
		/// </summary>
		public virtual void ClearFields()
		{
			digestAlgorithm = null;
			attributes = null;
			reducedHashtree = null;
			timeStamp = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArchiveTimeStamp()
		{
			ClearFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArchiveTimeStamp(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm_, Attributes attributes_, _SeqOfPartialHashtree reducedHashtree_, ContentInfo timeStamp_)
		{
			digestAlgorithm = digestAlgorithm_;
			attributes = attributes_;
			reducedHashtree = reducedHashtree_;
			timeStamp = timeStamp_;
		}

		/// <summary>
		/// Leaves the three optional members null, so encode writes only the timeStamp content,
		/// plus the outer tag when asked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArchiveTimeStamp(ContentInfo timeStamp_)
		{
			timeStamp = timeStamp_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the outer tag is matched and its length read; otherwise the
			// caller's implicitLength bounds the context.
			int length = explicitTagging ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			ClearFields();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();

			// Class 128 with form 32 is a context-specific constructed tag. Each optional block
			// checks that the nested decode consumed exactly the announced length: an elemLength
			// of 12 with 10 bytes read throws, but the check is skipped when the length is -9999.
			if (context.matchElemTag(128, 32, 0, elemLength, true))
			{
				int byteCount = buffer.getByteCount();
				digestAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				digestAlgorithm.decode(buffer, true, elemLength.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.matchElemTag(128, 32, 1, elemLength, true))
			{
				int byteCount2 = buffer.getByteCount();
				attributes = new Attributes();
				attributes.decode(buffer, true, elemLength.value);
				int consumed2 = buffer.getByteCount() - byteCount2;
				if (consumed2 != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.matchElemTag(128, 32, 2, elemLength, true))
			{
				int byteCount3 = buffer.getByteCount();
				reducedHashtree = new _SeqOfPartialHashtree();
				reducedHashtree.decode(buffer, true, elemLength.value);
				int consumed3 = buffer.getByteCount() - byteCount3;
				if (consumed3 != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			// Universal tag 16, constructed, is SEQUENCE; this member is required, so its absence
			// throws with the name in A[0].
			if (!context.matchElemTag(0, 32, 16, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			timeStamp = new ContentInfo();
			timeStamp.decode(buffer, true, elemLength.value);
			// A nonzero shared flag makes decode fail here even after timeStamp was read.
			if (CMSVersion.ValidationFlag != 0)
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}

			// Bytes left in the context whose tag matches one of the four members mean a repeated
			// or out-of-order member; other trailing tags are left unread.
			if (!context.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1) || asn1Tag.equals(128, 32, 2) || asn1Tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int num2 = 0;
			int num3;
			if (timeStamp == null)
			{
				throw new Asn1MissingRequiredException(A[0]);
			}
			// Members are written in reverse of decode order, and each member's size is known
			// before its tag and length are added.
			num3 = timeStamp.encode(buffer, true);
			num2 += num3;
			if (CMSVersion.ValidationFlag != 0)
			{
				throw new Asn1MissingRequiredException(A[0]);
			}
			if (reducedHashtree != null)
			{
				num3 = reducedHashtree.encode(buffer, true);
				// The context tag wraps the member's own encoding: 15 content bytes get a 1-byte
				// tag and a 1-byte short-form length, giving 17.
				num3 += buffer.encodeTagAndLength(128, 32, 2, num3);
				num2 += num3;
			}
			if (attributes != null)
			{
				num3 = attributes.encode(buffer, true);
				num3 += buffer.encodeTagAndLength(128, 32, 1, num3);
				num2 += num3;
			}
			if (digestAlgorithm != null)
			{
				num3 = digestAlgorithm.encode(buffer, true);
				num3 += buffer.encodeTagAndLength(128, 32, 0, num3);
				num2 += num3;
			}
			if (explicitTagging)
			{
				// num2 already sums every member, so the outer length covers the whole body.
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream output, string varName, int level)
		{
			// Prints the header at level, each non-null member one level deeper under its A label,
			// and the closing brace at level.
			indent(output, level);
			output.println(new StringBuilder().append(varName).append(A[4]).toString());
			if (digestAlgorithm != null)
			{
				digestAlgorithm.print(output, A[3], level + 1);
			}
			if (attributes != null)
			{
				attributes.print(output, A[1], level + 1);
			}
			if (reducedHashtree != null)
			{
				reducedHashtree.print(output, A[2], level + 1);
			}
			if (timeStamp != null)
			{
				timeStamp.print(output, A[0], level + 1);
			}
			indent(output, level);
			output.println("}");
		}

		/// <summary>
		/// XORs each character with a key chosen by its index modulo 5, cycling through five
		/// values, then interns the result.
		/// </summary>
		private static string DecodeName(string masked)
		{
			char[] chars = masked.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 32;
					break;
				case 1:
					key = 28;
					break;
				case 2:
					key = 59;
					break;
				case 3:
					key = 37;
					break;
				default:
					key = 35;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Fills A before any method of the type can read it, then calls setKey once per type load.
		/// </summary>
		static ArchiveTimeStamp()
		{
			A = new string[5]
			{
				DecodeName("TuV@pT}VU"),
				DecodeName("AhOWJBiO@P"),
				DecodeName("Ry_P@ExsDPHhI@F"),
				DecodeName("Du\\@PT]WBLRuOMN"),
				DecodeName("\0g")
			};
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		/// <summary>
		/// Serialization constructor; all restoring of state is left to the base class.
		/// </summary>
		[HideFromJava]
		protected ArchiveTimeStamp(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
