/*
 * Bundles the values of one OCSP configuration: an encryption certificate, a URL, a default
 * signing algorithm, and lists of supported algorithms, signing certificates, signers and
 * responsible CAs. The constructor takes all seven at once, and each getter returns the stored
 * reference. There are no setters. Nothing is checked or copied, so nulls and later changes the
 * caller makes to the lists show through the getters.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.creator
{
	using System;
	using System.Runtime.CompilerServices;
	using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
	using Interop = global::IKVM.Attributes;

    public class OcspConfigHolder : object, IOcspConfigHolder
    {
        /// <summary>
        /// The Java generic signatures record the element types that the raw java.util.List fields
        /// lose in C#; here d holds algorithm names as strings.
        /// </summary>
        [Interop.Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private java.util.List d;
        [Interop.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
        private java.util.List e;
        /// <summary>
        /// f and g have the same element type, so only their constructor position tells them apart:
        /// f gets signers and g gets responsibleCas.
        /// </summary>
        [Interop.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;")]
        private java.util.List f;
        [Interop.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;")]
        private java.util.List g;
        private string b;
        private string c;
        private ECertificate a;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Interop.Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;)V")]
        public OcspConfigHolder(ECertificate encryptionCertificate, string url, string defaultSigningAlgorithm, java.util.List supportedSigningAlgoritms, java.util.List signingCertificates, java.util.List signers, java.util.List responsibleCas)
        {
            // Swapping the signers and responsibleCas arguments would still compile, since their
            // types match.
            this.a = encryptionCertificate;
            this.b = url;
            this.c = defaultSigningAlgorithm;
            this.d = supportedSigningAlgoritms;
            this.e = signingCertificates;
            this.f = signers;
            this.g = responsibleCas;
        }

        [Interop.Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
        public virtual java.util.List getSigningCertificates()
        {
            // Hands out the live list rather than a copy, so any edit to it is seen by every later
            // caller.
            return this.e;
        }

        public virtual string getUrl()
        {
            return this.b;
        }

        public virtual string getDefaultSigningAlgorithm()
        {
            return this.c;
        }

        [Interop.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public virtual java.util.List getSupportedSigningAlgorithms()
        {
            return this.d;
        }

        [Interop.Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;")]
        public virtual java.util.List getSigners()
        {
            return this.f;
        }

        [Interop.Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;")]
        public virtual java.util.List getResponsibleCas()
        {
            return this.g;
        }

        public virtual ECertificate getEncryptionCertificate()
        {
            return this.a;
        }
    }
}
