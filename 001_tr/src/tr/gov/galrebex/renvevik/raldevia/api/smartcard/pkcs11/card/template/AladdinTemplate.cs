/*
 * Supplies the card template for the ALADDIN card type: a class-wide list of ATR strings and an
 * operations object built on first use. The static constructor seeds the list with two entries
 * recovered by unmask. addATR appends more at run time, and getATRHashes returns a snapshot of
 * whatever the list holds at that moment.
 */
using System;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::IKVM.Attributes;
using global::IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
    
    public class AladdinTemplate : global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.CardTemplate
    {
        /// <summary>
        /// Static, so one list is shared by all instances and by addATR.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Ljava/lang/String;>;")]
        private static global::java.util.List atrList;
        
        /// <summary>
        /// XOR keys that unmask uses in rotation. The array length sets the cycle, so editing it
        /// changes every unmasked entry.
        /// </summary>
        private static readonly int[] atrMask = new int[] { 37, 8, 118, 30, 102 };
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static AladdinTemplate()
        {
            // The list must exist before the seeded entries go in and before addATR or
            // getATRHashes can run.
            global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.AladdinTemplate.atrList = new global::java.util.ArrayList();
            global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.AladdinTemplate.atrList.add(unmask("\u0016J2+W\u001D8F&W\u00169E_Qa0F)Uf0D/W\u0015;F"));
            global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.AladdinTemplate.atrList.add(unmask("\u0016J2+W\u001D8F&W\u001690[Qa0F)Uf0D/W\u0015NB"));
        }
        
        /// <summary>
        /// XORs each character with atrMask[index % 5], so index 7 uses atrMask[2] = 118. Running
        /// it twice with the same mask gives back the input, and the result is interned.
        /// </summary>
        private static string unmask(string aValue)
        {
            char[] chars = aValue.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
                chars[index] = (char)(chars[index] ^ atrMask[index % atrMask.Length]);
            return string.Intern(new string(chars));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void Noop()
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        
        public AladdinTemplate() : 
                base(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.ALADDIN)
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        
        public override global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.IPKCS11Ops getPKCS11Ops()
        {
            // Created only on the first call and cached in the inherited mIslem, so later calls on
            // the same template return the same ops object.
            if (this.mIslem == null)
                this.mIslem = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.AladdinOps();
            return this.mIslem;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        
        public override string[] getATRHashes()
        {
            // The empty array makes toArray allocate a new array of the list's size, so callers
            // get a copy that does not follow later addATR calls.
            return (string[])global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.AladdinTemplate.atrList.toArray(new string[0]);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        
        public static void addATR(string aATR)
        {
            // There is no duplicate or null check, so every call grows the shared list.
            global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template.AladdinTemplate.atrList.add(aATR);
        }
    }
}
