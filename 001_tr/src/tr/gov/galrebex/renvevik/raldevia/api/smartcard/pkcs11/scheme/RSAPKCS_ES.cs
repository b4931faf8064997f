/*
 * Supplies a PKCS#11 encryption scheme that asks the token for mechanism code 1 and leaves data
 * unchanged before and after the token operation. It keeps no state, so any padding or unpadding
 * is left to the token's mechanism, and the output hooks hand back the very array they are given.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using global::sun.security.pkcs11.wrapper;
    
    
    #line 5 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPKCS_ES.java"
    public class RSAPKCS_ES : global::java.lang.Object, global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.IEncryptionScheme
    {
        
        #line default
        #line 5 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPKCS_ES.java"
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RSAPKCS_ES()
        {
        }
        
        #line default
        
        #line 12 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPKCS_ES.java"
        /// <summary>
        /// Nothing needs preparing in either direction, so the encryption flag is ignored.
        /// </summary>
        public virtual void init(bool aEncryption)
        {
        }
        
        #line default
        
        #line 18 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPKCS_ES.java"
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::sun.security.pkcs11.wrapper.CK_MECHANISM getMechanism()
        {
            // A new mechanism object is built on each call, so a caller may change it without
            // affecting later calls; only the code is set, with no parameter.
            global::sun.security.pkcs11.wrapper.CK_MECHANISM ck_MECHANISM = new global::sun.security.pkcs11.wrapper.CK_MECHANISM();
            ck_MECHANISM.mechanism = 1L;
            return ck_MECHANISM;
        }
        
        #line default
        
        #line 25 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPKCS_ES.java"
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
        public virtual byte[] getResult(byte[] aData)
        {
            // Returns the same array reference rather than a copy, null included; the declared
            // SmartCardException is never thrown here.
            return aData;
        }
        
        #line default
        
        #line 30 "typescript/sign/tr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/scheme/RSAPKCS_ES.java"
        public virtual byte[] finalize(byte[] aData)
        {
            return aData;
        }
    }
}
