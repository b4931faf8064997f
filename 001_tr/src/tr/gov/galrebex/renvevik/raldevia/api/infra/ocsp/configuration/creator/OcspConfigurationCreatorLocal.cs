/*
 * Fills the configuration document held by the base creator in two ways: a name element is built
 * directly into doc, and decryptor elements go through appendToConfig.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.creator
{
	using System;
	using System.Runtime.CompilerServices;
	using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element;
	using Interop = global::IKVM.Attributes;

    public class OcspConfigurationCreatorLocal : AbstractOcspConfigurationCreator
    {
        static OcspConfigurationCreatorLocal()
        {
            AbstractOcspConfigurationCreator.EnsureInitialized();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureInitialized3()
        {
        }

        /// <summary>
        /// Declared to throw java.lang.Exception, so creating this object can fail.
        /// </summary>
        [Interop.ThrowsAttribute("java.lang.Exception")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OcspConfigurationCreatorLocal() :
            base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setConfigName(string configName)
        {
            // A null name is skipped, so the document gets no name element and no error is raised.
            if (configName != null)
            {
                new ConfigNameElement(configName).constructElement(this.doc);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addDecryptor(DecryptorConfigElement decryptorConfigElement)
        {
            // Unlike setConfigName, this hands the element to appendToConfig instead of writing
            // into doc itself.
            this.appendToConfig(decryptorConfigElement);
        }
    }
}
