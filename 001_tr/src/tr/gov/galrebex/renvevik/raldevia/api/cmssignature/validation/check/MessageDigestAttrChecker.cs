/*
 * Checks one signer by comparing the digest value stored in a signed attribute with a digest
 * computed now, and reports the outcome into a CheckerResult. _check reads its inputs from the
 * shared map returned by getParameters(), under keys held in strings. It then finds the attribute,
 * DER-decodes its first value as an octet string, and resolves the digest algorithm from the
 * signer info's OID. The digest is taken from one of three sources, in order: an ESignerInfo
 * parameter's signature, the encapsulated content, or an ISignable parameter. Each failure adds a
 * message and returns false, and only a byte-for-byte match returns true.
 */
using System;
using System.Collections.Generic;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.report;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.policy;
using com.garlabex.asn1j.runtime;
using Types;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	public class MessageDigestAttrChecker : BaseChecker
	{
		/// <summary>
		/// Six strings built once by the static constructor: indexes 1, 3 and 5 serve as
		/// parameter-map keys in _check, and 0, 2 and 4 serve as message texts.
		/// </summary>
		internal static string[] strings;

        /// <summary>
        /// Builds each entry by XORing every char with a key chosen by its position mod 5 (1, 31,
        /// 110, 118, 65), then interning the result; for example index 7 gives 7 % 5 = 2 and uses
        /// key 110, and index 10 wraps back to key 1.
        /// </summary>
        static MessageDigestAttrChecker()
		{
            var values = new string[6];
            {
                var text = "";
                var chars = text.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    switch (i % 5)
                    {
                        case 0:
                            chars[i] = (char)(chars[i] ^ (char)1);
                            break;
                        case 1:
                            chars[i] = (char)(chars[i] ^ (char)31);
                            break;
                        case 2:
                            chars[i] = (char)(chars[i] ^ (char)110);
                            break;
                        case 3:
                            chars[i] = (char)(chars[i] ^ (char)118);
                            break;
                        default:
                            chars[i] = (char)(chars[i] ^ (char)65);
                            break;
                    }
                }
                values[0] = System.String.Intern(new System.String(chars));
            }
            {
                var text = "Q@+.\u0015DM 7\r^\\!8\u0015DQ:";
                var chars = text.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    switch (i % 5)
                    {
                        case 0:
                            chars[i] = (char)(chars[i] ^ (char)1);
                            break;
                        case 1:
                            chars[i] = (char)(chars[i] ^ (char)31);
                            break;
                        case 2:
                            chars[i] = (char)(chars[i] ^ (char)110);
                            break;
                        case 3:
                            chars[i] = (char)(chars[i] ^ (char)118);
                            break;
                        default:
                            chars[i] = (char)(chars[i] ^ (char)65);
                            break;
                    }
                }
                values[1] = System.String.Intern(new System.String(chars));
            }
            {
                var text = "";
                var chars = text.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    switch (i % 5)
                    {
                        case 0:
                            chars[i] = (char)(chars[i] ^ (char)1);
                            break;
                        case 1:
                            chars[i] = (char)(chars[i] ^ (char)31);
                            break;
                        case 2:
                            chars[i] = (char)(chars[i] ^ (char)110);
                            break;
                        case 3:
                            chars[i] = (char)(chars[i] ^ (char)118);
                            break;
                        default:
                            chars[i] = (char)(chars[i] ^ (char)65);
                            break;
                    }
                }
                values[2] = System.String.Intern(new System.String(chars));
            }
            {
                var text = "Q@=?\u0006OZ*)\u0005@K/";
                var chars = text.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    switch (i % 5)
                    {
                        case 0:
                            chars[i] = (char)(chars[i] ^ (char)1);
                            break;
                        case 1:
                            chars[i] = (char)(chars[i] ^ (char)31);
                            break;
                        case 2:
                            chars[i] = (char)(chars[i] ^ (char)110);
                            break;
                        case 3:
                            chars[i] = (char)(chars[i] ^ (char)118);
                            break;
                        default:
                            chars[i] = (char)(chars[i] ^ (char)65);
                            break;
                    }
                }
                values[3] = System.String.Intern(new System.String(chars));
            }
            {
                var text = "";
                var chars = text.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    switch (i % 5)
                    {
                        case 0:
                            chars[i] = (char)(chars[i] ^ (char)1);
                            break;
                        case 1:
                            chars[i] = (char)(chars[i] ^ (char)31);
                            break;
                        case 2:
                            chars[i] = (char)(chars[i] ^ (char)110);
                            break;
                        case 3:
                            chars[i] = (char)(chars[i] ^ (char)118);
                            break;
                        default:
                            chars[i] = (char)(chars[i] ^ (char)65);
                            break;
                    }
                }
                values[4] = System.String.Intern(new System.String(chars));
            }
            {
                var text = "Q@>7\u0013DQ:)\u0012HX 3\u0013^V 0\u000E";
                var chars = text.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    switch (i % 5)
                    {
                        case 0:
                            chars[i] = (char)(chars[i] ^ (char)1);
                            break;
                        case 1:
                            chars[i] = (char)(chars[i] ^ (char)31);
                            break;
                        case 2:
                            chars[i] = (char)(chars[i] ^ (char)110);
                            break;
                        case 3:
                            chars[i] = (char)(chars[i] ^ (char)118);
                            break;
                        default:
                            chars[i] = (char)(chars[i] ^ (char)65);
                            break;
                    }
                }
                values[5] = System.String.Intern(new System.String(chars));
            }
            MessageDigestAttrChecker.strings = values;
		}

        /// <summary>
        /// Has no body; calling it only makes the runtime run the static constructor first, so
        /// strings is filled before it is used.
        /// </summary>
        public static void Setup()
        {
        }

        public MessageDigestAttrChecker() : base()
        {
        }

        /// <summary>
        /// Returns true only when the decoded attribute bytes equal the freshly computed digest;
        /// every other path returns false after adding a message.
        /// </summary>
        protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
        {
            // The name is set before any check, so the result is labelled even when the method
            // returns early.
            aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.nyu, new string[0]), typeof(MessageDigestAttrChecker));
            // This cast sits outside any try, so a value of another type is not caught here and
            // its exception leaves the method.
            ESignedData signedData = (ESignedData)this.getParameters().get(MessageDigestAttrChecker.strings[3]);
            // May be null or of any type; only an ESignerInfo value changes which digest source is
            // used below.
            object sourceData = this.getParameters().get(MessageDigestAttrChecker.strings[5]);
            java.util.List signedAttribute = aSigner.getSignedAttribute(AttributeOIDs.npl);
            // A missing attribute is the only failure that also sets a status (ocr); the later
            // failures only add a message.
            if (signedAttribute.isEmpty())
            {
                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nvs, new string[0])));
                aCheckerResult.setResultStatus(CheckerResult_Status.ocr);
                return false;
            }
            // Only the first matching attribute and its first value are examined; any further
            // occurrences are ignored.
            EAttribute eattribute = (EAttribute)signedAttribute.get(0);
            Asn1OctetString octetString = new Asn1OctetString();
            try
            {
                // Any exception from the DER decode, such as malformed bytes, is caught and
                // reported with its cause, and the check fails.
                Asn1DerDecodeBuffer.InitializeStatics();
                Asn1DerDecodeBuffer buffer = new Asn1DerDecodeBuffer(eattribute.getValue(0));
                octetString.decode(buffer);
            }
            catch (System.Exception exception)
            {
                System.Exception cause = exception;
                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nvt, new string[0]), cause));
                return false;
            }
            // The algorithm comes from the signer info's digest algorithm OID; a null result means
            // no DigestAlg matched, and the check fails before any hashing.
            DigestAlg digestAlg = DigestAlg.fromOID(aSigner.getSignerInfo().getDigestAlgorithm().getAlgorithm().value);
            if (digestAlg == null)
            {
                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nvu, new string[0])));
                return false;
            }

            // Assigned by exactly one of the three branches below, tried in priority order, or the
            // method returns first.
            byte[] array;
            try
            {
                if (sourceData != null && sourceData is ESignerInfo)
                {
                    // Here the digest covers the signature bytes of the ESignerInfo parameter, not
                    // any content, and this takes priority over embedded content.
                    array = DigestUtil.digest(digestAlg, ((ESignerInfo)sourceData).getSignature());
                }
                else if (signedData.getEncapsulatedContentInfo().getContent() != null)
                {
                    // Embedded content is hashed directly when the encapsulated content info
                    // carries it.
                    array = DigestUtil.digest(digestAlg, signedData.getEncapsulatedContentInfo().getContent());
                }
                else
                {
                    // With no embedded content, the data must come from the parameter under
                    // strings[1]; if it is absent, the check fails with its own message.
                    object parameter = this.getParameters().get(MessageDigestAttrChecker.strings[1]);
                    if (parameter == null)
                    {
                        aCheckerResult.addMessage(new ValidationMessage(MessageDigestAttrChecker.strings[2]));
                        return false;
                    }
                    ISignable signable;
                    try
                    {
                        // The cast and the digest call share one try, so a wrong parameter type
                        // and a read failure each add a distinct message.
                        signable = (ISignable)parameter;
                        array = signable.getMessageDigest(digestAlg);
                    }
                    catch (ClassCastException ex)
                    {
                        aCheckerResult.addMessage(new ValidationMessage(MessageDigestAttrChecker.strings[0], ex));
                        return false;
                    }
                    catch (java.io.IOException e)
                    {
                        aCheckerResult.addMessage(new ValidationMessage(MessageDigestAttrChecker.strings[4], e));
                        return false;
                    }
                }
            }
            catch (CryptoException cause2)
            {
                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nvv, new string[0]), cause2));
                return false;
            }

            // Arrays.equals compares length and every byte, so a 32-byte stored value never
            // matches a 20-byte computed digest, even when one is a prefix of the other.
            if (!java.util.Arrays.equals(octetString.value, array))
            {
                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nvx, new string[0])));
                return false;
            }
            // Success is the only path that sets status ocp; it also adds a confirming message
            // before returning true.
            aCheckerResult.setResultStatus(CheckerResult_Status.ocp);
            aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nvw, new string[0])));
            return true;
        }
	}
}
