using System;
using System.Runtime.CompilerServices;
using ikvm;
using IKVM;
using gnu;
using java;
using org;
using sun;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement"
})]
    public class KeyName : global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.BaseElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement
    {
        private string name;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static string elementName;
        
        #region Constructors
        
        static KeyName()
        {
            elementName = Decode("AS>\u0002\u0001gS");
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
})]
        public KeyName(global::org.w3c.dom.Element aElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : 
                base(aElement, aContext)
        {
            
        }
        
        #endregion
        #region Methods
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void EnsureLoaded()
        {
        }
        
        public virtual string getName()
        {
            return this.name;
        }
        
        public virtual void setName(string aName)
        {
            this.name = aName;
        }
        
        public override string getLocalName()
        {
            return elementName;
        }
        
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 10;
                        break;
                    case 1:
                        key = 54;
                        break;
                    case 2:
                        key = 71;
                        break;
                    case 3:
                        key = 76;
                        break;
                    default:
                        key = 96;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }
        
        #endregion
    }
}
