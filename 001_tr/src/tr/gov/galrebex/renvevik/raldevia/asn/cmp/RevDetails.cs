/*
 * Holds a revocation request entry made of a required certificate template and optional
 * extensions, and converts it to and from BER. decode clears the fields, reads the outer tag or
 * takes the caller's length, then reads the template and, if the next element matches, the
 * extensions. encode writes the extensions before the template and adds the outer tag and length
 * last, once the content size is known. print writes the fields as an indented block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.asn.crmf;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[System.Serializable]
	public class RevDetails : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Required: encode throws if this is null, and decode throws if its element is absent.
		/// </summary>
		public CertTemplate certDetails;

		/// <summary>
		/// Optional: skipped by encode and print when null, and left null by decode when the next
		/// element does not match.
		/// </summary>
		public Extensions crlEntryDetails;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ResetState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevDetails()
		{
			// Both fields start null, so the one-argument constructor leaves crlEntryDetails null.
			init();
		}

		public virtual void init()
		{
			certDetails = null;
			crlEntryDetails = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevDetails(CertTemplate certDetails_, Extensions crlEntryDetails_)
		{
			certDetails = certDetails_;
			crlEntryDetails = crlEntryDetails_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevDetails(CertTemplate certDetails_)
		{
			certDetails = certDetails_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer asn1BerDecodeBuffer_, bool @explicit, int implicitLength)
		{
			// With an explicit tag the outer tag is read and its length used; otherwise the caller
			// has already read the tag and passes the content length.
			int value = @explicit ? Asn1Type.matchTag(asn1BerDecodeBuffer_, Asn1Tag.azl) : implicitLength;
			// Clears old values so a reused instance keeps no extensions from an earlier decode.
			init();
			// The context limits element matching to the value bytes of this element.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(asn1BerDecodeBuffer_, value);
			IntHolder intHolder = new IntHolder();
			// Expects a universal constructed tag 16 (a SEQUENCE); the length found is passed to
			// CertTemplate.decode.
			if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				throw new Asn1MissingRequiredException(asn1BerDecodeBuffer_, A[2]);
			}
			certDetails = new CertTemplate();
			certDetails.decode(asn1BerDecodeBuffer_, true, intHolder.value);
			if (CMPCertificate.SkipLoopCheck)
			{
				throw new Asn1MissingRequiredException(asn1BerDecodeBuffer_, A[2]);
			}
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				crlEntryDetails = new Extensions();
				crlEntryDetails.decode(asn1BerDecodeBuffer_, true, intHolder.value);
			}
			// If bytes remain and the next tag is another SEQUENCE, the elements are out of order,
			// so an order error is raised instead of skipping them.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag val = asn1BerDecodeBuffer_.peekTag();
				if (val.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer asn1BerEncodeBuffer_, bool @explicit)
		{
			// Each encode call returns its byte count, so num2 is the total content length.
			int num2 = 0;
			if (crlEntryDetails != null)
			{
				num2 += crlEntryDetails.encode(asn1BerEncodeBuffer_, true);
			}
			if (certDetails == null)
			{
				throw new Asn1MissingRequiredException(A[2]);
			}
			num2 += certDetails.encode(asn1BerEncodeBuffer_, true);
			if (CMPCertificate.SkipLoopCheck)
			{
				throw new Asn1MissingRequiredException(A[2]);
			}
			// With the explicit flag, the tag and length are written around the num2 content
			// bytes, and their size is added to the total.
			if (@explicit)
			{
				num2 += asn1BerEncodeBuffer_.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream printStream, string varName, int level)
		{
			indent(printStream, level);
			printStream.println(new StringBuilder().append(varName).append(A[0])
				.toString());
			if (certDetails != null)
			{
				certDetails.print(printStream, A[2], level + 1);
			}
			if (crlEntryDetails != null)
			{
				crlEntryDetails.print(printStream, A[1], level + 1);
			}
			indent(printStream, level);
			printStream.println("}");
		}

		/// <summary>
		/// XORs each character with one of five masks chosen by its index mod 5, so index 7 gives 7
		/// % 5 = 2 and mask 52. Running it twice restores the input, and the result is interned.
		/// </summary>
		private static string DecodeString(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 51;
					break;
				case 1:
					mask = 107;
					break;
				case 2:
					mask = 52;
					break;
				case 3:
					mask = 2;
					break;
				default:
					mask = 116;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static RevDetails()
		{
			string[] obj = new string[3];
			obj[0] = DecodeString("\u0013\u0010");
			obj[1] = DecodeString("");
			obj[2] = DecodeString("");
			A = obj;
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		/// <summary>
		/// Used by .NET serialization; fields are restored by the base constructor.
		/// </summary>
		[HideFromJava]
		protected RevDetails(SerializationInfo serializationinfo, StreamingContext streamingcontext)
			: base(serializationinfo, streamingcontext)
		{
		}
	}
}
