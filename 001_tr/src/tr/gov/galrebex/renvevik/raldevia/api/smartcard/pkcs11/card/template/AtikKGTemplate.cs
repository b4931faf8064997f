/*
 * Supplies the card template for the ATIKKG card type: a class-wide list of ATR strings that
 * starts empty and an AtikKG operations object built on first use. Entries reach the list only
 * through the static addATR, so getATRHashes returns an empty array until something registers one.
 */
using System;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::IKVM.Attributes;
using global::IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
    
    public class AtikKGTemplate : global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.CardTemplate
    {
        /// <summary>
        /// Static, so one list is shared by all instances of this template and is filled only by
        /// addATR.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Ljava/lang/String;>;")]
        private static global::java.util.List atrList;
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static AtikKGTemplate()
        {
            // Created empty here, before any addATR or getATRHashes call can reach it.
            global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.AtikKGTemplate.atrList = new global::java.util.ArrayList();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void Noop()
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        
        public AtikKGTemplate() : 
                base(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.ATIKKG)
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        
        public override global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.IPKCS11Ops getPKCS11Ops()
        {
            // Built on the first call and kept in the inherited mIslem, so this template instance
            // returns the same AtikKG object afterwards.
            if (this.mIslem == null)
                this.mIslem = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.AtikKG();
            return this.mIslem;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        
        public override string[] getATRHashes()
        {
            // The empty array argument only fixes the element type. toArray returns a new array
            // sized to the list, a snapshot that later addATR calls do not change.
            return (string[])global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.AtikKGTemplate.atrList.toArray(new string[0]);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        
        public static void addATR(string aATR)
        {
            // Appends without checking for duplicates, so registering the same ATR twice leaves
            // two entries.
            global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.AtikKGTemplate.atrList.add(aATR);
        }
    }
}
