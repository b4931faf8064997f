/*
 * Holds the six parts of a signature policy record and converts them to and from BER using the
 * com.garlabex.asn1j runtime. decode reads the parts in a fixed order from a buffer. It requires
 * the first five parts and accepts a trailing SEQUENCE as the optional extensions. encode writes
 * the parts back in reverse order and enforces the same five required fields, and print writes an
 * indented tree of whichever fields are set. A static label table A, filled once by the static
 * constructor through the XOR routine Decode, supplies the names used in print output and in
 * missing-field exceptions.
 */
using System;
using System.Text;
using com.garlabex.asn1j.runtime;
namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class SignPolicyInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public Asn1ObjectIdentifier signPolicyIdentifier;
		public Asn1GeneralizedTime dateOfIssue;
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames policyIssuerName;
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString fieldOfApplication;
		public SignatureValidationPolicy signatureValidationPolicy;
		public SignPolExtensions signPolExtensions;
		/// <summary>
		/// Filled once by the static constructor. Each index is shared between one field's
		/// missing-field exception and its print label; for example, A[2] serves fieldOfApplication
		/// in decode, encode and print. A[5] follows the variable name in print, and A[6] labels
		/// signPolExtensions.
		/// </summary>
		private static string[] A;
		/// <summary>
		/// Its body is empty, but calling any static member runs the static constructor first, so
		/// this fills A and calls Asn1Type.setKey before any instance is used.
		/// </summary>
		public static void EnsureTypeInitialized()
		{
		}
		/// <summary>
		/// Clears every field. decode calls it first so that a reused instance cannot keep an old
		/// signPolExtensions when the new input has none.
		/// </summary>
		public virtual void init()
		{
			signPolicyIdentifier = null;
			dateOfIssue = null;
			policyIssuerName = null;
			fieldOfApplication = null;
			signatureValidationPolicy = null;
			signPolExtensions = null;
		}
		public SignPolicyInfo()
		{
			init();
		}
		public SignPolicyInfo(Asn1ObjectIdentifier signPolicyIdentifier_, Asn1GeneralizedTime dateOfIssue_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames policyIssuerName_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString fieldOfApplication_, SignatureValidationPolicy signatureValidationPolicy_, SignPolExtensions signPolExtensions_)
		{
			signPolicyIdentifier = signPolicyIdentifier_;
			dateOfIssue = dateOfIssue_;
			policyIssuerName = policyIssuerName_;
			fieldOfApplication = fieldOfApplication_;
			signatureValidationPolicy = signatureValidationPolicy_;
			signPolExtensions = signPolExtensions_;
		}
		/// <summary>
		/// Leaves signPolExtensions null, so encode omits the optional extensions.
		/// </summary>
		public SignPolicyInfo(Asn1ObjectIdentifier signPolicyIdentifier_, Asn1GeneralizedTime dateOfIssue_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames policyIssuerName_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString fieldOfApplication_, SignatureValidationPolicy signatureValidationPolicy_)
		{
			signPolicyIdentifier = signPolicyIdentifier_;
			dateOfIssue = dateOfIssue_;
			policyIssuerName = policyIssuerName_;
			fieldOfApplication = fieldOfApplication_;
			signatureValidationPolicy = signatureValidationPolicy_;
		}
		/// <summary>
		/// Wraps the raw arc array and time string in new Asn1ObjectIdentifier and
		/// Asn1GeneralizedTime objects; the other arguments are stored as given.
		/// </summary>
		public SignPolicyInfo(int[] signPolicyIdentifier_, string dateOfIssue_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames policyIssuerName_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString fieldOfApplication_, SignatureValidationPolicy signatureValidationPolicy_, SignPolExtensions signPolExtensions_)
		{
			signPolicyIdentifier = new Asn1ObjectIdentifier(signPolicyIdentifier_);
			dateOfIssue = new Asn1GeneralizedTime(dateOfIssue_);
			policyIssuerName = policyIssuerName_;
			fieldOfApplication = fieldOfApplication_;
			signatureValidationPolicy = signatureValidationPolicy_;
			signPolExtensions = signPolExtensions_;
		}
		public SignPolicyInfo(int[] signPolicyIdentifier_, string dateOfIssue_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames policyIssuerName_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString fieldOfApplication_, SignatureValidationPolicy signatureValidationPolicy_)
		{
			signPolicyIdentifier = new Asn1ObjectIdentifier(signPolicyIdentifier_);
			dateOfIssue = new Asn1GeneralizedTime(dateOfIssue_);
			policyIssuerName = policyIssuerName_;
			fieldOfApplication = fieldOfApplication_;
			signatureValidationPolicy = signatureValidationPolicy_;
		}
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, matchTag checks the outer Asn1Tag.azl header and returns the
			// content length. Otherwise the caller has already consumed the header and passes the
			// length in.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			init();
			// The context limits reads to length bytes, so expired() reports when the contents are
			// used up. matchElemTag compares the next tag as class, form and id, and stores that
			// element's length in intHolder.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// Universal primitive tag 6 is OBJECT IDENTIFIER. It is required, so a mismatch
			// throws.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
			{
				signPolicyIdentifier = new Asn1ObjectIdentifier();
				signPolicyIdentifier.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			// Universal tag 24 is GeneralizedTime.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 24, intHolder, false))
			{
				dateOfIssue = new Asn1GeneralizedTime(true);
				dateOfIssue.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[4]);
			}
			// Form 32 with id 16 is a constructed SEQUENCE, which is how GeneralNames is
			// recognised.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				policyIssuerName = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
				policyIssuerName.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[3]);
			}
			// fieldOfApplication has no tag of its own, so the next tag is peeked and checked
			// against the string types a DirectoryString may use: UTF8String (12), PrintableString
			// (19), TeletexString (20), UniversalString (28) and BMPString (30). Running out of
			// content here also counts as a missing field.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag elemTag = buffer.peekTag();
				if (elemTag.equals(0, 0, 12) || elemTag.equals(0, 0, 19) || elemTag.equals(0, 0, 20) || elemTag.equals(0, 0, 28) || elemTag.equals(0, 0, 30))
				{
					fieldOfApplication = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString();
					fieldOfApplication.decode(buffer, true, intHolder.value);
				}
				else
				{
					throw new Asn1MissingRequiredException(buffer, A[2]);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[2]);
			}
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				signatureValidationPolicy = new SignatureValidationPolicy();
				signatureValidationPolicy.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[1]);
			}
			// The extensions carry the same SEQUENCE tag as signatureValidationPolicy, so only
			// position tells them apart. The first SEQUENCE after the directory string is the
			// policy, and a second one is the extensions.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				signPolExtensions = new SignPolExtensions();
				signPolExtensions.decode(buffer, true, intHolder.value);
			}
			// Leftover content whose tag matches one of this type's own fields means the elements
			// came out of order, so decoding throws Asn1SeqOrderException. Any other tag is not
			// consumed here.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag elemTag = buffer.peekTag();
				if (elemTag.equals(0, 0, 6) || elemTag.equals(0, 0, 24) || elemTag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		/// <summary>
		/// Returns the total number of bytes written. Fields are written in the reverse of decode's
		/// order, and the tag and length come last using the summed content length. Keep this order
		/// when adding a field.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num3 = 0;
			// Optional field: when it is null, nothing is written and nothing is thrown.
			if (signPolExtensions != null)
			{
				int num4 = signPolExtensions.encode(buffer, true);
				num3 += num4;
			}
			if (signatureValidationPolicy != null)
			{
				int num4 = signatureValidationPolicy.encode(buffer, true);
				num3 += num4;
			}
			else
			{
				throw new Asn1MissingRequiredException(A[1]);
			}
			if (fieldOfApplication != null)
			{
				int num4 = fieldOfApplication.encode(buffer, true);
				num3 += num4;
			}
			else
			{
				throw new Asn1MissingRequiredException(A[2]);
			}
			if (policyIssuerName != null)
			{
				int num4 = policyIssuerName.encode(buffer, true);
				num3 += num4;
			}
			else
			{
				throw new Asn1MissingRequiredException(A[3]);
			}
			if (dateOfIssue != null)
			{
				int num4 = dateOfIssue.encode(buffer, true);
				num3 += num4;
			}
			else
			{
				throw new Asn1MissingRequiredException(A[4]);
			}
			if (signPolicyIdentifier != null)
			{
				int num4 = signPolicyIdentifier.encode(buffer, true);
				num3 += num4;
			}
			else
			{
				throw new Asn1MissingRequiredException(A[0]);
			}
			// Example: with no extensions and part sizes of 40, 12, 30, 17 and 11 bytes, num3 is
			// 110 before the header. The header bytes reported by encodeTagAndLength for a length
			// of 110 are then added to that total.
			if (@explicit)
			{
				num3 += buffer.encodeTagAndLength(Asn1Tag.azl, num3);
			}
			return num3;
		}
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new StringBuilder().Append(_varName).Append(A[5]).ToString());
			// Only non-null fields are printed, each one indent level deeper than the opening
			// line.
			if (signPolicyIdentifier != null)
			{
				signPolicyIdentifier.print(_out, A[0], _level + 1);
			}
			if (dateOfIssue != null)
			{
				dateOfIssue.print(_out, A[4], _level + 1);
			}
			if (policyIssuerName != null)
			{
				policyIssuerName.print(_out, A[3], _level + 1);
			}
			if (fieldOfApplication != null)
			{
				fieldOfApplication.print(_out, A[2], _level + 1);
			}
			if (signatureValidationPolicy != null)
			{
				signatureValidationPolicy.print(_out, A[1], _level + 1);
			}
			if (signPolExtensions != null)
			{
				signPolExtensions.print(_out, A[6], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		static SignPolicyInfo()
		{
			string[] array = new string[7];
			array[0] = Decode("Q\"7|;M'9q\u0012k/5|\u001FK-9w\u0019");
			array[1] = Decode("Q\"7|\nV>\"w=C'9v\nV\"?|;M'9q\u0012");
			array[2] = Decode("D\"5~\u000Fm-\u0011b\u001BN\"3s\u001FK$>");
			array[3] = Decode("");
			array[4] = Decode("F*$w$D\u0002#a\u001EG");
			array[5] = Decode("\u00020");
			array[6] = Decode("Q\"7|;M'\u0015j\u001FG%#{\u0004L8");
			A = array;
			Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignaturePolicyConstants.EncodedData);
		}
		/// <summary>
		/// XORs each character with one of five masks, chosen by index modulo 5; for example, index
		/// 6 gives 6 % 5 = 1 and uses 75. The result is interned, so equal labels share one string
		/// instance.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int j = 0; j < chars.Length; j++)
			{
				int mask;
				switch (j % 5)
				{
				case 0:
					mask = 34;
					break;
				case 1:
					mask = 75;
					break;
				case 2:
					mask = 80;
					break;
				case 3:
					mask = 18;
					break;
				default:
					mask = 107;
					break;
				}
				chars[j] = (char)(chars[j] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		/// <summary>
		/// Only the base constructor reads info; this body restores no fields.
		/// </summary>
		protected SignPolicyInfo(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
