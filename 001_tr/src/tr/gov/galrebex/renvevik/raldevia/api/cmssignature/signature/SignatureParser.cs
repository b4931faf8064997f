/*
 * Finds which ESignatureType a signer info matches by comparing the types of its signed and
 * unsigned attributes with each type's required sets. parse gathers those attribute type OIDs into
 * two lists, checks every enum value through MatchesType, and returns the match. If nothing
 * matches, it throws a CMSSignatureException whose text lists the OIDs it found. The message texts
 * and separator are restored once in the static constructor by Unmask.
 */
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
    public class SignatureParser : java.lang.Object
    {
        private static string separator;

        /// <summary>
        /// Four message texts: index 0 opens the no-match error, 3 heads the signed OID list, 1
        /// heads the unsigned list, and 2 is used when wrapping a caught exception.
        /// </summary>
        private static string[] messages;

        public static ESignatureType parse(tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo aSI, bool aIsCounterSigner)
        {
            try
            {
                ArrayList signedTypes = new ArrayList();
                int signedCount = aSI.getSignedAttributes().getAttributeCount();
                for (int i = 0; i < signedCount; i++)
                {
                    signedTypes.add(aSI.getSignedAttributes().getAttribute(i).getType());
                }

                ArrayList unsignedTypes = new ArrayList();
                int unsignedCount = aSI.getUnsignedAttributes().getAttributeCount();
                for (int j = 0; j < unsignedCount; j++)
                {
                    unsignedTypes.add(aSI.getUnsignedAttributes().getAttribute(j).getType());
                }

                // No break follows a match, so if several types match, the last one in values()
                // order wins.
                ESignatureType found = null;
                ESignatureType[] types = ESignatureType.values();
                for (int n = 0; n < types.Length; n++)
                {
                    ESignatureType type = types[n];
                    if (MatchesType(type, aIsCounterSigner, signedTypes, unsignedTypes))
                    {
                        found = type;
                    }
                }

                if (found == null)
                {
                    // The signed list gets a separator after its heading, but the unsigned heading
                    // at 56 does not. Each OID is printed as its arc array through
                    // Arrays.toString, followed by a separator.
                    string signedText = messages[3] + separator;
                    Iterator signedIterator = signedTypes.iterator();
                    while (signedIterator.hasNext())
                    {
                        Asn1ObjectIdentifier oid = (Asn1ObjectIdentifier)signedIterator.next();
                        signedText = signedText + Arrays.toString(oid.value);
                        signedText = signedText + separator;
                    }

                    string unsignedText = messages[1];
                    Iterator unsignedIterator = unsignedTypes.iterator();
                    while (unsignedIterator.hasNext())
                    {
                        Asn1ObjectIdentifier oid = (Asn1ObjectIdentifier)unsignedIterator.next();
                        unsignedText = unsignedText + Arrays.toString(oid.value);
                        unsignedText = unsignedText + separator;
                    }

                    string msg = messages[0] + separator + signedText + unsignedText;
                    throw new CMSSignatureException(msg);
                }

                return found;
            }
            catch (System.Exception ex)
            {
                // The no-match exception thrown above is also caught here. Any exception that maps
                // to a java.lang.Exception is wrapped with messages[2] as its cause. Otherwise the
                // original exception is rethrown unchanged.
                java.lang.Exception cause = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (cause == null)
                {
                    throw;
                }
                throw new CMSSignatureException(messages[2], cause);
            }
        }

        private static bool MatchesType(ESignatureType type, bool isCounterSigner, List signedTypes, List unsignedTypes)
        {
            Asn1ObjectIdentifier npc = AttributeOIDs.npc;
            Asn1ObjectIdentifier npe = AttributeOIDs.npe;
            Asn1ObjectIdentifier noy = AttributeOIDs.noy;
            Asn1ObjectIdentifier noz = AttributeOIDs.noz;
            Asn1ObjectIdentifier npa = AttributeOIDs.npa;

            bool unsignedMatch = true;
            // Every type needs all of its mandatory signed attributes for the given counter-signer
            // flag, plus at least one of npc or npe.
            bool signedMatch = signedTypes.containsAll(Arrays.asList((object[])type.getMandatorySignedAttributes(isCounterSigner)))
                && (signedTypes.contains(npc) || signedTypes.contains(npe));

            // An empty unsigned list rules out any type that requires unsigned attributes.
            if (unsignedTypes.isEmpty() && type.getMandatoryUnSignedAttributes().Length != 0)
            {
                return false;
            }

            if (type == ESignatureType.obo)
            {
                // obo instead needs any one of noy, noz or npa, so it fails when the unsigned list
                // is empty.
                unsignedMatch = unsignedTypes.contains(noy) || unsignedTypes.contains(noz) || unsignedTypes.contains(npa);
            }

            // If the unsigned list is empty and the type requires none, unsignedMatch stays true.
            if (!unsignedTypes.isEmpty() && type != ESignatureType.obo)
            {
                unsignedMatch = unsignedTypes.containsAll(Arrays.asList((object[])type.getMandatoryUnSignedAttributes()));
            }

            return signedMatch && unsignedMatch;
        }

        public SignatureParser()
        {
        }

        /// <summary>
        /// Passes true for the counter-signer flag, which selects the mandatory signed set used in
        /// MatchesType.
        /// </summary>
        public static ESignatureType parse(tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo aSI)
        {
            return parse(aSI, true);
        }

        static SignatureParser()
        {
            string[] texts = new string[4];
            texts[0] = Unmask("\u00027*gE%+?l\u0004%'=l\u00042?#)J>*mkAq:(}A2*(m");
            texts[1] = Unmask("\u00040>`C?;))e%*?z");
            texts[2] = Unmask("\u0014,?fVq)%`H4~+`J57#n\u0004\"7*gE%+?l\u0004%'=l");
            texts[3] = Unmask("\u00027*gA5~\u000C}P#-");
            messages = texts;
            // separator comes from a system property whose name is also unmasked here.
            separator = java.lang.System.getProperty(Unmask("=7#l\n\";=hV0*\"{"));
        }

        /// <summary>
        /// XORs each character with one of five values chosen by index mod 5. For example, index 7
        /// gives 7 % 5 = 2, so the mask is 77. Applying it twice returns the input, and the result
        /// is interned.
        /// </summary>
        private static string Unmask(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 81;
                        break;
                    case 1:
                        mask = 94;
                        break;
                    case 2:
                        mask = 77;
                        break;
                    case 3:
                        mask = 9;
                        break;
                    default:
                        mask = 36;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }
    }
}
