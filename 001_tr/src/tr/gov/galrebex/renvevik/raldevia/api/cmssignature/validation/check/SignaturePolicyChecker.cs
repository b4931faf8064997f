/*
 * Checks a signer's signature-policy attribute by comparing the policy hash carried in the
 * signature with a digest computed here. _check reads the policy identifier and its hash algorithm
 * from the signer info. It then gets the expected policy digest from a known TurkishESigProfile
 * matched by policy OID, or by hashing policy bytes supplied in the checker parameters. Those
 * bytes first go through GetEncodedPolicy, which decodes and re-encodes them as DER and checks any
 * hash stored inside the policy. Each outcome is written to the CheckerResult as a message and a
 * status, and only a matching digest returns true.
 */
using System;
using com.garlabex.asn1j.runtime;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
    public class SignaturePolicyChecker : BaseChecker
    {
        /// <summary>
        /// Filled by the static constructor: entry 0 is the parameter key under which policy bytes
        /// are looked up, and entry 1 is the message used when the policy attribute has no policy
        /// identifier.
        /// </summary>
        private static string[] Strings;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignaturePolicyChecker()
        {
        }

        /// <summary>
        /// Returns the DER re-encoding of a SignaturePolicy, or null when decoding or encoding
        /// throws a java.lang.Exception. The hashed bytes are therefore the ones the ASN.1 classes
        /// produce, not the exact input bytes. A mismatch with the policy's own signPolicyHash is
        /// thrown outside the try, so it reaches the caller instead of turning into null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static byte[] GetEncodedPolicy(byte[] policyBytes)
        {
            tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignaturePolicy policy;
            byte[] msgCopy;
            try
            {
                Asn1DerDecodeBuffer buffer = new Asn1DerDecodeBuffer(policyBytes);
                policy = new tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignaturePolicy();
                policy.decode(buffer);
                Asn1DerEncodeBuffer encodeBuffer = new Asn1DerEncodeBuffer();
                policy.encode(encodeBuffer, false);
                msgCopy = encodeBuffer.getMsgCopy();
            }
            catch (Exception ex)
            {
                // Only throwables that map to java.lang.Exception are turned into a null result;
                // anything else is rethrown unchanged.
                if (IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
                {
                    throw;
                }
                return null;
            }
            // The self-check runs only when the policy carries signPolicyHash: the re-encoded
            // bytes are digested with signPolicyHashAlg and compared byte for byte.
            if (policy.signPolicyHash != null)
            {
                byte[] value = policy.signPolicyHash.value;
                tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg alg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.fromAlgorithmIdentifier(new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier(policy.signPolicyHashAlg));
                byte[] computedHash = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(alg, msgCopy);
                if (!Arrays.equals(value, computedHash))
                {
                    throw new java.lang.Exception();
                }
            }
            return msgCopy;
        }

        /// <summary>
        /// Returns true only on a matching digest; every failure path adds a message, sets status
        /// ocq and returns false, so callers get both the boolean and the reason.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool _check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult)
        {
            // The checker name is set first so the result is labelled even when an early branch
            // returns.
            aCheckerResult.setCheckerName(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nyw, new string[0]), ikvm.runtime.Util.getClassFromTypeHandle(typeof(SignaturePolicyChecker).TypeHandle));
            tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignaturePolicy policyAttr;
            try
            {
                policyAttr = aSigner.getSignerInfo().getPolicyAttr();
            }
            catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException exception)
            {
                // Failure to read the policy attribute ends the check with the exception attached
                // to the message.
                aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwf, new string[0]), exception));
                aCheckerResult.setResultStatus(global::Types.CheckerResult_Status.ocq);
                return false;
            }
            tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignaturePolicyId signaturePolicyId = policyAttr.getSignaturePolicyId();
            // A policy attribute without a SignaturePolicyId falls through to the Strings[1]
            // message at the end, and the check fails.
            if (signaturePolicyId != null)
            {
                // The digest algorithm and the expected hash both come from the hash info inside
                // the signature's policy identifier.
                tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg alg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.fromOID(signaturePolicyId.getHashInfo().getHashAlg().getAlgorithm().value);
                byte[] hashValue = signaturePolicyId.getHashInfo().getHashValue();
                byte[] digest;
                try
                {
                    // A policy OID that matches a known profile uses that profile's stored digest
                    // for the algorithm's OID, so no policy bytes are needed.
                    tr.gov.galrebex.renvevik.raldevia.api.asn.profile.TurkishESigProfile signatureProfile = tr.gov.galrebex.renvevik.raldevia.api.asn.profile.TurkishESigProfile.getSignatureProfile(signaturePolicyId.getPolicyObjectIdentifier().value);
                    if (signatureProfile != null)
                    {
                        digest = signatureProfile.getDigestofProfile(alg.getOID());
                    }
                    else
                    {
                        // Otherwise the policy bytes must be supplied as a checker parameter under
                        // the Strings[0] key, and the cast expects a byte array there.
                        byte[] policyBytes = (byte[]) getParameters().@get((object) Strings[0]);
                        if (policyBytes == null)
                        {
                            aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwj, new string[0])));
                            aCheckerResult.setResultStatus(global::Types.CheckerResult_Status.ocq);
                            return false;
                        }
                        // If re-encoding returns null, the raw parameter bytes are hashed as
                        // given; a mismatch of the embedded hash throws and lands in the catch
                        // below.
                        byte[] bytes = GetEncodedPolicy(policyBytes);
                        if (bytes != null)
                        {
                            policyBytes = bytes;
                        }
                        digest = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(alg, policyBytes);
                    }
                }
                catch (Exception ex)
                {
                    // Any java.lang.Exception from profile lookup, parameter reading or hashing
                    // becomes a failure message with the cause attached; other throwables are
                    // rethrown.
                    java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                    if (mapped == null)
                    {
                        throw;
                    }
                    aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwg, new string[0]), mapped));
                    aCheckerResult.setResultStatus(global::Types.CheckerResult_Status.ocq);
                    return false;
                }
                // Equal arrays give status ocp and true; different contents or lengths give ocq
                // and false.
                if (Arrays.equals(hashValue, digest))
                {
                    aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwh, new string[0])));
                    aCheckerResult.setResultStatus(global::Types.CheckerResult_Status.ocp);
                    return true;
                }
                aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwi, new string[0])));
                aCheckerResult.setResultStatus(global::Types.CheckerResult_Status.ocq);
                return false;
            }
            aCheckerResult.addMessage(new ValidationMessage(Strings[1]));
            aCheckerResult.setResultStatus(global::Types.CheckerResult_Status.ocq);
            return false;
        }

        /// <summary>
        /// XORs each character with a key chosen by its position modulo 5, cycling through 0x5c,
        /// 0x13, 0x0c, 0x55 and 0x62, then interns the result. For example, index 7 gives 7 % 5 =
        /// 2, so the key is 0x0c. Running the same loop twice returns the input.
        /// </summary>
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                    case 0:
                        key = 0x5c;
                        break;

                    case 1:
                        key = 0x13;
                        break;

                    case 2:
                        key = 0x0c;
                        break;

                    case 3:
                        key = 0x55;
                        break;

                    default:
                        key = 0x62;
                        break;
                }
                chars[index] = (char) (chars[index] ^ key);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Runs once before the type is first used, so Strings is filled before _check reads either
        /// entry.
        /// </summary>
        static SignaturePolicyChecker()
        {
            string[] strings = new string[2];
            strings[0] = Decode("\x0015~v4\x0006=xeu\x00115tb4\x0016)aiu\x00123\x007fe6\x001b||v0\x000e0zk<\x000c5},!\x000b,z,\n1\x0015TB\x00146\tAI\x0005-\x0010ZO\x000c+\x00183n (FB\x001c((|");
            strings[1] = Decode("\u0015~v4\u0006=xeu\u00115tb4\u0016)aiu\u00123\u007Fe6\u001B||v0\u000E0zk<\u000C5},!\u000B,z,\n1\u0015TB\u00146\tAI\u0005-\u0010ZO\u000C+\u00183h0\u00055\u007F");
            Strings = strings;
        }
    }
}
