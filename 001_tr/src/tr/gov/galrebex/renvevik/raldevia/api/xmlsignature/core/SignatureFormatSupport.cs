/*
 * Maps a signature to a SignatureType and builds the matching SignatureFormat. resolve reads the
 * signature's qualifying properties and returns the type for the first property it finds, checking
 * from archive time stamps downward. construct passes the type's ordinal through
 * SignatureTypeOrdinalMap to a case number and creates the matching format object. The static
 * initializer fills the error message parts before construct can use them.
 */
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition;
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core
{
	public class SignatureFormatSupport : java.lang.Object
	{
		private static string[] messages;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ReservedHook()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SignatureFormat construct(SignatureType aType, Context aContext, XMLSignature aSignature)
		{
			// An enum constant missing from SignatureTypeOrdinalMap maps to 0 and falls to
			// default, which throws with the type's name between the two message parts.
			switch (SignatureTypeOrdinalMap.ordinalToCase[aType.ordinal()])
			{
			default:
				string text = new java.lang.StringBuilder().append(messages[0]).append(aType.name()).append(messages[1])
					.toString();
				throw new XMLSignatureRuntimeException(text);
			case 1:
				return new XMLDSig(aContext, aSignature);
			case 2:
				return new BasicSignatureFormat(aContext, aSignature);
			case 3:
				return new EPES(aContext, aSignature);
			case 4:
				return new FormatBase(aContext, aSignature);
			case 5:
				return new XadesCFormat(aContext, aSignature);
			case 6:
				return new XadesXFormat(aContext, aSignature);
			case 7:
				return new XadesXlFormat(aContext, aSignature);
			case 8:
				return new XadesAFormat(aContext, aSignature);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SignatureType resolve(XMLSignature aSignature)
		{
			QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
			// A signature with no qualifying properties resolves to rgd, which construct turns
			// into XMLDSig.
			if (qualifyingProperties == null)
			{
				return SignatureType.rgd;
			}
			UnsignedProperties unsignedProperties = qualifyingProperties.getUnsignedProperties();
			if (unsignedProperties != null)
			{
				UnsignedSignatureProperties unsignedSignatureProperties = unsignedProperties.getUnsignedSignatureProperties();
				if (unsignedSignatureProperties != null)
				{
					// The order of checks matters, because the first match wins: a signature with
					// both an archive time stamp and certificate values resolves to rgk, not rgj.
					if (unsignedSignatureProperties.getArchiveTimeStampCount() > 0)
						return SignatureType.rgk;
					if (unsignedSignatureProperties.getCertificateValues() != null)
						return SignatureType.rgj;
					if (unsignedSignatureProperties.getRevocationValues() != null)
						return SignatureType.rgj;
					if (unsignedSignatureProperties.getSigAndRefsTimeStampCount() > 0)
						return SignatureType.rgi;
					if (unsignedSignatureProperties.getRefsOnlyTimeStampCount() > 0)
						return SignatureType.rgi;
					if (unsignedSignatureProperties.getCompleteCertificateRefs() != null)
						return SignatureType.rgh;
					if (unsignedSignatureProperties.getSignatureTimeStampCount() > 0)
						return SignatureType.rgg;
				}
			}
			// This point is reached when no unsigned property matched, and also when unsigned
			// properties exist but hold none of the checked entries.
			SignedProperties signedProperties = qualifyingProperties.getSignedProperties();
			if (signedProperties != null)
			{
				SignedSignatureProperties signedSignatureProperties = signedProperties.getSignedSignatureProperties();
				if (signedSignatureProperties != null)
				{
					if (signedSignatureProperties.getSignaturePolicyIdentifier() != null)
						return SignatureType.rgf;
				}
			}
			return SignatureType.rge;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignatureFormatSupport()
		{
		}

		static SignatureFormatSupport()
		{
			// Both message parts are set once here, before construct can throw.
			messages = new string[2];
			messages[0] = Decode("9qTh/\u001EmAcn\u000CwAk/\u001E8");
			messages[1] = Decode(")M.9]711>i<g,=,n");
		}

		/// <summary>
		/// XORs each character with one of five keys, chosen by index mod 5; for example index 7
		/// uses 7 % 5 = 2, so key 51. The result is interned.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 106;
					break;
				case 1:
					key = 24;
					break;
				case 2:
					key = 51;
					break;
				case 3:
					key = 6;
					break;
				default:
					key = 78;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}

	internal class SignatureTypeOrdinalMap : java.lang.Object
	{
		internal static int[] ordinalToCase;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ReservedInit()
		{
		}

		static SignatureTypeOrdinalMap()
		{
			// The array has one slot per enum constant; any constant not listed below keeps 0.
			ordinalToCase = new int[SignatureType.values().Length];
			ordinalToCase[SignatureType.rgd.ordinal()] = 1;
			ordinalToCase[SignatureType.rge.ordinal()] = 2;
			ordinalToCase[SignatureType.rgf.ordinal()] = 3;
			ordinalToCase[SignatureType.rgg.ordinal()] = 4;
			ordinalToCase[SignatureType.rgh.ordinal()] = 5;
			ordinalToCase[SignatureType.rgi.ordinal()] = 6;
			ordinalToCase[SignatureType.rgj.ordinal()] = 7;
			ordinalToCase[SignatureType.rgk.ordinal()] = 8;
		}

		internal SignatureTypeOrdinalMap()
		{
			// Throws on any attempt to create an instance, so only the static table is used.
			throw null;
		}
	}
}
