/*
 * Builds a Java-style map of signing parameters from a signing context, and converts between two
 * signature-type enumerations and between timestamp types and ASN.1 object identifiers. The map
 * keys come from a static string table that the static constructor fills once, by XORing each
 * character with a mask that repeats every five positions. Every method reads that table by
 * position, so the order of its entries must stay fixed. Signature-type conversions use ordinal
 * lookup tables in EnumOrdinalMaps and throw for unmapped values, while the timestamp conversions
 * return null instead. The public static flag includeValidationTime is shared state that changes
 * what toSignatureParameters writes.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider
{
    /// <summary>
    /// Holds only static helpers, so no instance state is involved.
    /// </summary>
    public class CMSSigProviderUtil : java.lang.Object
    {
        /// <summary>
        /// Process-wide mutable flag, false by default. When the validation time is also the
        /// signing time, setting it true makes toSignatureParameters store that time under keys[12]
        /// as well as keys[4].
        /// </summary>
        public static bool includeValidationTime;

        /// <summary>
        /// Seventeen decoded strings, used as map keys and, at index 0, as the exception message
        /// prefix. Callers refer to entries by index, so inserting or reordering entries would move
        /// parameters under different keys.
        /// </summary>
        internal static readonly string[] keys;

        /// <summary>
        /// Runs once, before the first use of any static member; each entry is decoded and interned
        /// here, so every later lookup reuses the same string instances.
        /// </summary>
        static CMSSigProviderUtil()
        {
            keys = new string[]
            {
                Decode("WDBm;uD\tw-rO\t"),
                Decode("Ru\u007FB\u0018KnhW\u0011]~`N\u0011Q~hN\u0004]}aJ\u0018GuzJ\u0013LcgD"),
                Decode("RujF\u0006Vu\u007FB\u0018KnhW\u001DMdvS\u001BNcjZ\u0019Cz"),
                Decode("RuyB\u0010GyvP\u001DEdhW\u0001Po"),
                Decode("RuzJ\u0013LcgD\u000BVcdF\u000BC~}Q"),
                Decode("RuoL\u0006AovP\0PcjW\u000BPooF\u0006GdjF\u000BWyl"),
                Decode("Ru`D\u001AMxl\\\u0013PkjF"),
                Decode("Ru\u007FB\u0018KnhW\u001DMdvT\u001DVbfV\0]l`M\u0010Gxz"),
                Decode("Ru\u007FB\u0018KnhW\u001DMdvJ\u001ADevQ\u0011QeeU\u0011P"),
                Decode("Ru\u007FB\u0018KnhW\u0011]ilQ\0Kl`@\u0015VovA\u0011De{F\u000BQcnM\u001DLm"),
                Decode("RunQ\u0015AovS\u0011PcfG"),
                Decode("RueB\u0007Vu{F\u0002Mi`M\u0012MuyF\u0006Kem"),
                Decode("RuzJ\u0013LcgD\u000BVcdF"),
                Decode("Ru}P\u0007]cgE\u001B"),
                Decode("Ru}Q\u0001Q~vP\u001DEd`M\u0013VcdF\u0015V~{"),
                Decode("Rul[\0GxgB\u0018]ifM\0Gd}"),
                Decode("Ruf@\u0007RumJ\u0013Gy}\\\u0015Nm")
            };
        }

        /// <summary>
        /// Has no body, but calling any static method forces the static constructor to run first,
        /// so calling this guarantees keys is filled.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// XOR is its own inverse, so running a string through Decode twice gives back the input;
        /// the result is interned so equal strings share one reference.
        /// </summary>
        private static string Decode(string value)
        {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // XORing a char with an int yields an int, so the cast is needed to store it back
                // as a character.
                chars[i] = (char)(chars[i] ^ MaskAt(i));
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Returns the mask for a position, repeating every five characters: index 7 gives 7 % 5 =
        /// 2, so 41, and index 10 gives 0, so 2. Decode only passes non-negative indexes, so the
        /// remainder is never negative.
        /// </summary>
        private static int MaskAt(int index)
        {
            switch (index % 5)
            {
                case 0: return 2;
                case 1: return 42;
                case 2: return 41;
                case 3: return 3;
                default: return 84;
            }
        }

        /// <summary>
        /// Creates a fresh HashMap on each call. It reads the config, its timestamp,
        /// certificate-validation, parameters and algorithms sections without null checks, so each
        /// must be present. Booleans and longs are boxed through valueOf because the map stores
        /// objects.
        /// </summary>
        public static global::java.util.Map toSignatureParameters(global::tr.gov.galrebex.renvevik.raldevia.api.signature.Context context)
        {
            global::java.util.HashMap parameters = new global::java.util.HashMap();
            parameters.put(keys[2], context.getConfig().getCertificateValidationPolicies());
            // Data is optional; keys[15] is only written when data exists, and the data is wrapped
            // in SignableISignable before storing.
            if (context.getData() != null)
            {
                parameters.put(keys[15], new SignableISignable(context.getData()));
            }

            global::tr.gov.galrebex.renvevik.raldevia.api.signature.config.Config config = context.getConfig();
            parameters.put(keys[13], config.getTimestampConfig().getSettings());
            global::tr.gov.galrebex.renvevik.raldevia.api.signature.config.CertificateValidationConfig validationConfig = config.getCertificateValidationConfig();
            parameters.put(keys[5], global::java.lang.Boolean.valueOf(config.getParameters().isForceStrictReferenceUse()));
            parameters.put(keys[9], global::java.lang.Boolean.valueOf(validationConfig.isValidateCertificateBeforeSigning()));
            parameters.put(keys[1], global::java.lang.Boolean.valueOf(config.getParameters().isValidateTimestampWhileSigning()));
            parameters.put(keys[10], global::java.lang.Long.valueOf(validationConfig.getGracePeriodInSeconds()));
            // True when the grace period is zero or negative, or when later-published validation
            // data is not allowed. For example, a grace of 0 gives true whatever the flag is. A
            // grace of 3600 with the flag on gives false, and with the flag off gives true.
            bool ignoreLaterValidationData = validationConfig.getGracePeriodInSeconds() <= 0L
                || !validationConfig.isUseValidationDataPublishedAfterCreation();
            parameters.put(keys[6], global::java.lang.Boolean.valueOf(ignoreLaterValidationData));
            parameters.put(keys[11], global::java.lang.Long.valueOf(validationConfig.getLastRevocationPeriodInSeconds()));
            parameters.put(keys[7], global::java.lang.Boolean.valueOf(validationConfig.isValidateWithResourcesWithinSignature()));
            parameters.put(keys[8], context.getValidationInfoResolver());
            parameters.put(keys[14], global::java.lang.Boolean.valueOf(config.getParameters().isTrustSigningTime()));

            // With no validation time nothing is written. When it is the signing time it always
            // goes under keys[4], and under keys[12] only if includeValidationTime is set.
            // Otherwise it goes only under keys[12].
            if (context.getValidationTime() != null)
            {
                if (context.isValidationTimeSigningTime())
                {
                    parameters.put(keys[4], context.getValidationTime());
                    if (includeValidationTime)
                    {
                        parameters.put(keys[12], context.getValidationTime());
                    }
                }
                else
                {
                    parameters.put(keys[12], context.getValidationTime());
                }
            }

            // Only written when true; for non-PAdES contexts the key is absent rather than false.
            if (context.isPAdES())
            {
                parameters.put(keys[3], global::java.lang.Boolean.valueOf(true));
            }

            // The OCSP digest algorithm is stored only when it is non-null and differs from
            // DigestAlg.phw; in either of those cases the key is left out.
            global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg ocspDigestAlg = config.getAlgorithmsConfig().getDigestAlgForOCSP();
            if (ocspDigestAlg != null && ocspDigestAlg != global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.phw)
            {
                parameters.put(keys[16], ocspDigestAlg);
            }
            return parameters;
        }

        /// <summary>
        /// Maps the enum's ordinal through ESignatureTypeMap to a case number from 1 to 10. Any
        /// other table value throws SignatureRuntimeException, whose message is keys[0] followed by
        /// the type. A null argument fails at the ordinal() call.
        /// </summary>
        internal static global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType ToSignatureType(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType sigType)
        {
            switch (EnumOrdinalMaps.ESignatureTypeMap[sigType.ordinal()])
            {
                case 1: return global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qln;
                case 2: return global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlo;
                case 3: return global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlp;
                case 4: return global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlq;
                case 5: return global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlr;
                case 6: return global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qls;
                case 7: return global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlt;
                case 8: return global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlu;
                case 9: return global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlv;
                case 10: return global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.qlw;
                default:
                    throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(
                        new global::java.lang.StringBuilder().append(keys[0]).append(sigType).toString());
            }
        }

        /// <summary>
        /// Mirrors ToSignatureType in the other direction using SignatureTypeMap, with the same
        /// exception for unmapped entries.
        /// </summary>
        internal static global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType ToESignatureType(global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType sigType)
        {
            switch (EnumOrdinalMaps.SignatureTypeMap[sigType.ordinal()])
            {
                case 1: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obd;
                case 2: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obe;
                case 3: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obf;
                case 4: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obg;
                case 5: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obh;
                case 6: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obi;
                case 7: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obk;
                case 8: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obl;
                case 9: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obm;
                case 10: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obo;
                default:
                    throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(
                        new global::java.lang.StringBuilder().append(keys[0]).append(sigType).toString());
            }
        }

        /// <summary>
        /// Compares the identifier with seven attribute OIDs in turn and returns the first match.
        /// Null or unrecognised identifiers return null rather than throwing, so callers must check
        /// the result.
        /// </summary>
        internal static global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType ToTimestampType(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier oid)
        {
            if (oid == null)
                return null;
            if (oid.equals(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nov))
                return global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmd;
            if (oid.equals(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.now))
                return global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qme;
            if (oid.equals(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nox))
                return global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmf;
            if (oid.equals(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.noy))
                return global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmg;
            if (oid.equals(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.noz))
                return global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmh;
            if (oid.equals(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.npa))
                return global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmi;
            if (oid.equals(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.npj))
                return global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmc;
            return null;
        }

        /// <summary>
        /// Maps through TimestampTypeMap: cases 1 to 7 give an OID and any other entry returns
        /// null. A null argument fails at the ordinal() call.
        /// </summary>
        internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier ToObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType timestampType)
        {
            switch (EnumOrdinalMaps.TimestampTypeMap[timestampType.ordinal()])
            {
                case 1: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.npj;
                case 2: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nov;
                case 3: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.now;
                case 4: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nox;
                case 5: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.noy;
                case 6: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.noz;
                case 7: return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.npa;
                default: return null;
            }
        }
    }
}
