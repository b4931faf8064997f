/*
 * Checks a XAdES signature against a fixed set of profile rules and reports each outcome as a
 * ValidationResult instead of throwing when a rule fails. validate walks from the signature's
 * qualifying properties down to its signed signature properties. With no policy identifier it
 * passes at once. Otherwise it checks the policy digest algorithm, every signing-certificate
 * digest algorithm and the presence of a signing time. For signature types other than rge and rgf,
 * it also checks where each signature time stamp falls relative to that signing time. Each message
 * is a key from messageKeys, which the static constructor fills through DecodeMessageKey, and
 * I18n.translate turns each key into text.
 */
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator {
    public class TurkishESigProfileAttributeValidator : global::java.lang.Object, Validator {
        
        [IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static string[] messageKeys;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TurkishESigProfileAttributeValidator() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
        public virtual ValidationResult validate(XMLSignature aSignature, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate) {
            // Each do-while loop below repeats only while this value is zero. The hasNext break
            // ends the walk over a list.
            int loopFlag = BaseTimeStampValidator.b;
            tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.QualifyingProperties qualifyingProperties = aSignature.createOrGetQualifyingProperties();
            tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties unsignedSignatureProperties = qualifyingProperties.getUnsignedSignatureProperties();
            tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedProperties signedProperties = qualifyingProperties.getSignedProperties();
            tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedSignatureProperties signedSignatureProperties = signedProperties.getSignedSignatureProperties();
            tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.policy.SignaturePolicyIdentifier policyIdentifier = signedSignatureProperties.getSignaturePolicyIdentifier();
            // A signature without a policy identifier skips every rule and falls through to the
            // valid result that uses key 0.
            if ((object)policyIdentifier != null) {
                try {
                    tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg policyDigestAlg = policyIdentifier.getSignaturePolicyId().getDigestMethod().getAlgorithm();
                    // Digest algorithms are compared by reference, so only the very instance
                    // DigestAlg.phw passes. This result is the only one that opens with key 5
                    // instead of key 2.
                    if ((object)policyDigestAlg != (object)tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.phw) {
                        ValidationResult.InitializeStatics();
                        return new ValidationResult(ValidationResultType.InvalidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[5], new object[] { }), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[9], new object[] { }), (string)null, java.lang.Object.instancehelper_getClass((object)this));
                    }
                    tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SigningCertificate signingCertificate = signedSignatureProperties.getSigningCertificate();
                    // A missing signing certificate is reported with key 1 before any of its
                    // digests are looked at.
                    if ((object)signingCertificate == null) {
                        ValidationResult.InitializeStatics();
                        return new ValidationResult(ValidationResultType.InvalidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[2], new object[] { }), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[1], new object[] { }), (string)null, java.lang.Object.instancehelper_getClass((object)this));
                    }
                    java.util.List certIdList = signingCertificate.getCertIDListCopy();
                    java.util.Iterator certIdIterator = certIdList.iterator();
                    do {
                        if (!certIdIterator.hasNext()) break;
                        tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CertID certId = (tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.CertID)certIdIterator.next();
                        // Each CertID must use the same DigestAlg.phw instance as the policy. The
                        // first mismatch ends validation with key 6. An empty list passes this
                        // step.
                        if ((object)certId.getDigestMethod().getAlgorithm() != (object)tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.phw) {
                            ValidationResult.InitializeStatics();
                            return new ValidationResult(ValidationResultType.InvalidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[2], new object[] { }), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[6], new object[] { }), (string)null, java.lang.Object.instancehelper_getClass((object)this));
                        }
                    } while (loopFlag == 0);
                    javax.xml.datatype.XMLGregorianCalendar signingTime = signedSignatureProperties.getSigningTime();
                    // The time-stamp checks below need a signing time, so its absence is rejected
                    // here with key 7.
                    if ((object)signingTime == null) {
                        ValidationResult.InitializeStatics();
                        return new ValidationResult(ValidationResultType.InvalidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[2], new object[] { }), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[7], new object[] { }), (string)null, java.lang.Object.instancehelper_getClass((object)this));
                    }
                    SignatureType signatureType = aSignature.getSignatureType();
                    // Signatures of type rge or rgf skip the time-stamp window check entirely and
                    // go straight to the valid result.
                    if ((object)signatureType != (object)SignatureType.rge && (object)signatureType != (object)SignatureType.rgf) {
                        try {
                            java.util.List timeStampList = unsignedSignatureProperties.getSignatureTimeStamps();
                            java.util.Iterator timeStampIterator = timeStampList.iterator();
                            do {
                                if (!timeStampIterator.hasNext()) break;
                                tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignatureTimeStamp timeStamp = (tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignatureTimeStamp)timeStampIterator.next();
                                // A fresh calendar is built on each pass because the add call
                                // below changes it. Reusing one calendar would push the window two
                                // more hours out for every extra time stamp.
                                java.util.GregorianCalendar signingCalendar = signingTime.toGregorianCalendar();
                                // Only the first encapsulated time stamp of each
                                // SignatureTimeStamp is checked. A signing time later than that
                                // time stamp fails with key 3. For example, signing at 10:00 with
                                // a stamp at 09:59 fails here.
                                if (((java.util.Calendar)signingCalendar).after((object)timeStamp.getEncapsulatedTimeStamp(0).getTime())) {
                                    ValidationResult.InitializeStatics();
                                    return new ValidationResult(ValidationResultType.InvalidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[2], new object[] { }), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[3], new object[] { }), (string)null, java.lang.Object.instancehelper_getClass((object)this));
                                }
                                // 7200 seconds widens the limit to two hours after the signing
                                // time.
                                signingCalendar.@add(java.util.Calendar.SECOND, 7200);
                                // A stamp later than signing time plus two hours fails with key 8.
                                // For example, signing at 10:00 with a stamp at 12:30 fails,
                                // because 12:30 is after 12:00. A stamp at 11:59 passes both
                                // checks.
                                if (timeStamp.getEncapsulatedTimeStamp(0).getTime().after((object)signingCalendar)) {
                                    ValidationResult.InitializeStatics();
                                    return new ValidationResult(ValidationResultType.InvalidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[2], new object[] { }), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[8], new object[] { }), (string)null, java.lang.Object.instancehelper_getClass((object)this));
                                }
                            } while (loopFlag == 0);
                        } catch (System.Exception ex) {
                            // Only exceptions that map to java.lang.Exception are turned into an
                            // invalid result with key 4. Any other exception is rethrown. This
                            // catch covers the time-stamp block alone.
                            if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null) throw;
                            ValidationResult.InitializeStatics();
                            return new ValidationResult(ValidationResultType.InvalidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[2], new object[] { }), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[4], new object[] { }), (string)null, java.lang.Object.instancehelper_getClass((object)this));
                        }
                    }
                } catch (System.Exception ex) {
                    // A Java exception anywhere else in the policy checks gives a warning with key
                    // 11 rather than an invalid result. So broken data outside the time-stamp
                    // block softens the outcome.
                    if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null) throw;
                    ValidationResult.InitializeStatics();
                    return new ValidationResult(ValidationResultType.WarningResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[2], new object[] { }), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[11], new object[] { }), (string)null, java.lang.Object.instancehelper_getClass((object)this));
                }
                // Reached only when every applicable rule passed for a signature that has a
                // policy. Key 10 marks this from the no-policy pass.
                ValidationResult.InitializeStatics();
                return new ValidationResult(ValidationResultType.ValidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[2], new object[] { }), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[10], new object[] { }), (string)null, java.lang.Object.instancehelper_getClass((object)this));
            }
            // The no-policy pass, marked with key 0.
            ValidationResult.InitializeStatics();
            return new ValidationResult(ValidationResultType.ValidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[2], new object[] { }), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(messageKeys[0], new object[] { }), (string)null, java.lang.Object.instancehelper_getClass((object)this));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getName() {
            // Returns the runtime class name, so a subclass reports its own name, not this class's
            // name.
            return java.lang.Object.instancehelper_getClass((object)this).getName();
        }
        
        static TurkishESigProfileAttributeValidator() {
            // The array is filled completely before being published to messageKeys, so no reader
            // sees a partly built table.
            string[] keys = new string[12];
            keys[0] = DecodeMessageKey(")L\u00163}>Y\u00135wq]\u00156p<TT4v+y\u000F(r6^\u0012\nk0K\u00136|");
            keys[1] = DecodeMessageKey(")L\u00163}>Y\u00135wqN\u001F(m6K\u00139x+HT9x1Y<5l1I");
            keys[2] = DecodeMessageKey(")L\u00163}>Y\u00135wqN\u0012?z4\u0003\t3~1L\u000E/k:}\u00156p<T;.m-D\u0018/m:^");
            keys[3] = DecodeMessageKey(")L\u00163}>Y\u00135wqY\u00137|,Y\u001B7iqC\u0015.X9Y\u001F(J6J\u00143w8y\u00137|");
            keys[4] = DecodeMessageKey(")L\u00163}>Y\u00135wq]\u00156p<TT.p2H).x2]92|<F?(k0_");
            keys[5] = DecodeMessageKey(")L\u00163}>Y\u00135wq]\u00156p<TT)p8C\u001B.l-H*5u6N\u0003\u001Bm+_\u00138l+H\t");
            keys[6] = DecodeMessageKey(")L\u00163}>Y\u00135wq^\u0013=w6C\u001D\u0019|-Y\u0013<p<L\u000E?71B\u000E\tq>\u001F");
            keys[7] = DecodeMessageKey(")L\u00163}>Y\u00135wq^\u0013=w6C\u001D\u000Ep2HT4v+k\u0015/w;");
            keys[8] = DecodeMessageKey(")L\u00163}>Y\u00135wqY\u00137|,Y\u001B7iqC\u0015.N6Y\u00123wme\u0015/k,b\u001C\tp8C\u00134~\u000BD\u0017?");
            keys[9] = DecodeMessageKey(")L\u00163}>Y\u00135wq]\u00156p<TT4v+^\u0012;+");
            keys[10] = DecodeMessageKey(")L\u00163}>Y\u00135wq]\u00156p<TT)l<N\u001F)j9X\u0016");
            keys[11] = DecodeMessageKey(")L\u00163}>Y\u00135wq]\u00156p<TT9x1Y\u00192|<F");
            // From here on validate can index any of the twelve entries.
            messageKeys = keys;
        }
        
        /// <summary>
        /// Restores a key by XOR-ing each character with a mask that cycles every five positions.
        /// Since XOR undoes itself, applying the same masks to the result gives back the input.
        /// </summary>
        private static string DecodeMessageKey(string encoded) {
            char[] chars = java.lang.String.instancehelper_toCharArray(encoded);
            int index = 0;
            do {
                int mask;
                // The position modulo 5 picks the mask. For example, index 7 gives 7 % 5 = 2, so
                // mask 122 applies, and index 10 starts the cycle again with mask 95.
                switch (index % 5) {
                case 0:
                    mask = 95;
                    break;
                case 1:
                    mask = 45;
                    break;
                case 2:
                    mask = 122;
                    break;
                case 3:
                    mask = 90;
                    break;
                default:
                    mask = 25;
                    break;
                }
                // Only the low bits covered by the mask change. Characters keep their count and
                // order, so the output has the same length as the input.
                chars[index] = (char)(chars[index] ^ mask);
                index++;
            } while (chars.Length > index);
            // The string is interned, so equal keys share one instance across the program.
            return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
        }
    }
}
