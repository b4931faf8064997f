/*
 * Holds one certificate trust point as a BER-encoded ASN.1 SEQUENCE and converts it to and from
 * bytes. The SEQUENCE has a required Certificate followed by four optional context-tagged
 * constructed elements, [0] to [3]. decode reads the elements in declaration order, checks how
 * many bytes each optional element uses and rejects a negative path length. encode writes the same
 * elements in reverse order and adds the outer header last, so each length is known before its
 * header is written. decode, encode and print all take their exception messages and labels from a
 * static string table built in the static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies;

[Serializable]
public class CertificateTrustPoint : Asn1Type
{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Required element: encode throws when it is null. It is read from a universal SEQUENCE
		/// tag with no context wrapper around it.
		/// </summary>
		public Certificate trustpoint;

		/// <summary>
		/// Optional element [0]. Its value must be zero or greater, and both decode and encode
		/// check this.
		/// </summary>
		public Asn1Integer pathLenConstraint;

		public AcceptablePolicySet acceptablePolicySet;

		public NameConstraints nameConstraints;

		public PolicyConstraints policyConstraints;

		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static string[] StringTable;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ResetState()
		{
		}

		/// <summary>
		/// decode calls this first, so an instance that is decoded again keeps no optional values
		/// from an earlier decode.
		/// </summary>
		public virtual void ClearFields()
		{
			trustpoint = null;
			pathLenConstraint = null;
			acceptablePolicySet = null;
			nameConstraints = null;
			policyConstraints = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateTrustPoint()
		{
			ClearFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateTrustPoint(Certificate trustpoint_, Asn1Integer pathLenConstraint_, AcceptablePolicySet acceptablePolicySet_, NameConstraints nameConstraints_, PolicyConstraints policyConstraints_)
		{
			trustpoint = trustpoint_;
			pathLenConstraint = pathLenConstraint_;
			acceptablePolicySet = acceptablePolicySet_;
			nameConstraints = nameConstraints_;
			policyConstraints = policyConstraints_;
		}

		/// <summary>
		/// Only trustpoint is set, and the other fields keep their default null. This is valid
		/// because every other element is optional.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateTrustPoint(Certificate trustpoint_)
		{
			trustpoint = trustpoint_;
		}

		/// <summary>
		/// The plain long is wrapped in an Asn1Integer. A negative value is accepted here, but
		/// encode rejects it later.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateTrustPoint(Certificate trustpoint_, long pathLenConstraint_, AcceptablePolicySet acceptablePolicySet_, NameConstraints nameConstraints_, PolicyConstraints policyConstraints_)
		{
			trustpoint = trustpoint_;
			pathLenConstraint = new Asn1Integer(pathLenConstraint_);
			acceptablePolicySet = acceptablePolicySet_;
			nameConstraints = nameConstraints_;
			policyConstraints = policyConstraints_;
		}

		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is set, the outer tag is matched and its length is read from the
			// buffer. Otherwise the caller's implicitLength sets the bounds of the decode context.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			ClearFields();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// The first element must carry universal constructed tag 16 (SEQUENCE) and holds the
			// certificate. If it is absent, decode throws with table entry 1.
			if (!context.matchElemTag(0, 32, 16, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, StringTable[1]);
			}
			trustpoint = new Certificate();
			trustpoint.decode(buffer, true, elemLength.value);
			if (context.matchElemTag(128, 32, 0, elemLength, true))
			{
				pathLenConstraint = new Asn1Integer();
				pathLenConstraint.decode(buffer, true, elemLength.value);
				// For example, a decoded value of -1 throws Asn1ConsVioException, and the
				// exception carries -1.
				if (pathLenConstraint.value < 0L)
				{
					throw new Asn1ConsVioException(StringTable[0], pathLenConstraint.value);
				}
			}
			if (context.matchElemTag(128, 32, 1, elemLength, true))
			{
				// The byte count before and after decoding gives the number of bytes consumed,
				// which must equal the length in the element header. When that length is -9999,
				// the comparison is skipped.
				int byteCount = buffer.getByteCount();
				acceptablePolicySet = new AcceptablePolicySet();
				acceptablePolicySet.decode(buffer, true, elemLength.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context.matchElemTag(128, 32, 2, elemLength, true))
			{
				int byteCount = buffer.getByteCount();
				nameConstraints = new NameConstraints();
				nameConstraints.decode(buffer, true, elemLength.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (context.matchElemTag(128, 32, 3, elemLength, true))
			{
				int byteCount = buffer.getByteCount();
				policyConstraints = new PolicyConstraints();
				policyConstraints.decode(buffer, true, elemLength.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// An expired context means every byte of this SEQUENCE has been read.
			if (context.expired())
			{
				return;
			}
			// Leftover bytes that carry one of this SEQUENCE's own tags are out of order. For
			// example, with input [2] followed by [0], the check for [0] fails and [2] is decoded.
			// The peek then sees [0] and decode throws Asn1SeqOrderException. Any other tag is
			// left unread.
			Asn1Tag asn1Tag = buffer.peekTag();
			if (asn1Tag.equals(0, 32, 16) || asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1) || asn1Tag.equals(128, 32, 2) || asn1Tag.equals(128, 32, 3))
			{
				throw new Asn1SeqOrderException();
			}
		}

		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Each context header is written after its contents, so its length is exact. For
			// example, if policyConstraints encodes to 10 bytes, elemLength becomes 10 plus the
			// size of the [3] header.
			int totalLength = 0;
			int elemLength;
			if (policyConstraints != null)
			{
				elemLength = policyConstraints.encode(buffer, true);
				elemLength += buffer.encodeTagAndLength(128, 32, 3, elemLength);
				totalLength += elemLength;
			}
			if (nameConstraints != null)
			{
				elemLength = nameConstraints.encode(buffer, true);
				elemLength += buffer.encodeTagAndLength(128, 32, 2, elemLength);
				totalLength += elemLength;
			}
			if (acceptablePolicySet != null)
			{
				elemLength = acceptablePolicySet.encode(buffer, true);
				elemLength += buffer.encodeTagAndLength(128, 32, 1, elemLength);
				totalLength += elemLength;
			}
			if (pathLenConstraint != null)
			{
				if (pathLenConstraint.value < 0L)
				{
					throw new Asn1ConsVioException(StringTable[0], pathLenConstraint.value);
				}
				elemLength = pathLenConstraint.encode(buffer, true);
				elemLength += buffer.encodeTagAndLength(128, 32, 0, elemLength);
				totalLength += elemLength;
			}
			// trustpoint gets no context wrapper. Encoding it with explicit set to true supplies
			// its own tag.
			if (trustpoint != null)
			{
				elemLength = trustpoint.encode(buffer, true);
				totalLength += elemLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(StringTable[1]);
			}
			if (@explicit)
			{
				// The outer header is added only when explicit is set. In that case the returned
				// total includes the header.
				totalLength += buffer.encodeTagAndLength(Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// The header line, then each element that is set, one level deeper and in declaration
			// order, then a closing brace. Elements that are null are left out.
			indent(_out, _level);
			_out.println(_varName + StringTable[2]);
			if (trustpoint != null)
			{
				trustpoint.print(_out, StringTable[1], _level + 1);
			}
			if (pathLenConstraint != null)
			{
				pathLenConstraint.print(_out, StringTable[5], _level + 1);
			}
			if (acceptablePolicySet != null)
			{
				acceptablePolicySet.print(_out, StringTable[3], _level + 1);
			}
			if (nameConstraints != null)
			{
				nameConstraints.print(_out, StringTable[6], _level + 1);
			}
			if (policyConstraints != null)
			{
				policyConstraints.print(_out, StringTable[4], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Each character is XORed with one of five keys, chosen by its index mod 5. For example,
		/// index 7 gives 7 % 5 = 2, so key 124 is used.
		/// </summary>
		private static string DecodeString(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 54;
					break;
				case 1:
					key = 24;
					break;
				case 2:
					key = 124;
					break;
				case 3:
					key = 120;
					break;
				default:
					key = 105;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			// Interning makes equal results share one string instance.
			return string.Intern(new string(chars));
		}

		static CertificateTrustPoint()
		{
			StringTable = new string[7]
			{
				DecodeString(""),
				DecodeString(""),
				DecodeString("\u0016c"),
				DecodeString(""),
				DecodeString(""),
				DecodeString(""),
				DecodeString("")
			};
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		/// <summary>
		/// Used by .NET serialization. It passes the data to the base constructor and sets no
		/// fields itself.
		/// </summary>
		[HideFromJava]
		protected CertificateTrustPoint(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
}
