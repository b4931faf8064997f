/*
 * Adds a timestamp attribute to a signer's unsigned attributes and, on request, checks it. Both
 * entry points run the base class's step first when it applies, then _addTimeStamp_C_Attribute.
 * That method requires existing unsigned attributes under AttributeOIDs.nov and adds revocation
 * values to each one before computing and appending the new attribute. It works on the shared
 * mSignerInfo and the caller's parameter map.
 */
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
    public class CadesCSignature : CompleteReferencesSignature
    {
        /// <summary>
        /// Map keys and message parts are unmasked once, when the class loads. Code uses them by
        /// index, so reordering entries changes which key or message each use gets.
        /// </summary>
        private static readonly string[] Texts =
        {
            Unmask("x!j:t6-\u007Ft6=bh;:.'y 1<b\u007F;t\u001D\u0011T\u000Ce"),
            Unmask("\u000B+l:5,7y1t,;{1n"),
            Unmask(""),
            Unmask("++l:5,7y1t,+f1',#f$t<-n't6-\u007Ft1 +x "),
            Unmask(""),
            Unmask("")
        };

        /// <summary>
        /// Each character is XORed with a mask chosen by its index modulo 5. For example, index 7
        /// gives remainder 2, so mask 11. The result is interned.
        /// </summary>
        private static string Unmask(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 88;
                        break;
                    case 1:
                        mask = 66;
                        break;
                    case 2:
                        mask = 11;
                        break;
                    // Remainders 3 and 4 share this mask.
                    default:
                        mask = 84;
                        break;
                }
                chars[i] = (char) (chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Types obd, obe and obf run the base conversion and then get the timestamp. Types obg and
        /// obh skip the base step and only get the timestamp. Any other type throws with a message
        /// that names it.
        /// </summary>
        [Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/signature/ESignatureType;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
        [Throws(new string[]{
            "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException"})]
        protected internal override void _convert(ESignatureType aType, java.util.Map aParameters)
        {
            // This is stored before the type is tested, so it stays in the caller's map even when
            // the type is rejected.
            aParameters.put(Texts[2], (object) mSignerInfo);

            if (aType.equals(ESignatureType.obd)
                || aType.equals(ESignatureType.obe)
                || (object) aType == ESignatureType.obf)
            {
                base._convert(aType, aParameters);
                _addTimeStamp_C_Attribute(aParameters);
            }
            else if ((object) aType == ESignatureType.obg || (object) aType == ESignatureType.obh)
            {
                _addTimeStamp_C_Attribute(aParameters);
            }
            else
            {
                throw new CMSSignatureException(new java.lang.StringBuilder().append(Texts[1]).append(aType.name()).append(Texts[0]).toString());
            }
        }

        [Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
        [Throws(new string[]{
            "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException"})]
        private void _addTimeStamp_C_Attribute(java.util.Map aParameters)
        {
            CAdES_C_TimeStampAttr cAdES_C_TimeStampAttr = new CAdES_C_TimeStampAttr();
            cAdES_C_TimeStampAttr.setParameters(aParameters);
            java.util.List unsignedAttribute = mSignerInfo.getUnsignedAttribute(AttributeOIDs.nov);

            // Failing here leaves the new attribute unadded.
            if (unsignedAttribute.isEmpty())
            {
                throw new CMSSignatureException(Texts[3]);
            }

            // This runs before setValue, so the added values are already present when the value is
            // computed.
            for (java.util.Iterator iterator = unsignedAttribute.iterator(); iterator.hasNext();)
            {
                EAttribute timeStampAttr = (EAttribute) iterator.next();
                java.util.List list = _getTSCertRevocationList(timeStampAttr, aParameters);
                _addTSCertRevocationValues(list, timeStampAttr);
            }

            cAdES_C_TimeStampAttr.setValue();
            mSignerInfo.addUnsignedAttribute(cAdES_C_TimeStampAttr.getAttribute());
            // The map must hold a Boolean under this key, because the cast and unboxing have no
            // fallback for a missing entry.
            var flag = (java.lang.Boolean) aParameters.@get(Texts[4]);
            if (flag.booleanValue())
            {
                CAdES_C_TimeStampAttrChecker cAdES_C_TimeStampAttrChecker =
                    new CAdES_C_TimeStampAttrChecker();
                // The checker gets a copy with one key removed, so the caller's map keeps that
                // entry.
                var checkerParameters = new java.util.HashMap(aParameters);
                checkerParameters.@remove(Texts[5]);
                cAdES_C_TimeStampAttrChecker.setParameters(checkerParameters);
                CheckerResult checkerResult = new CheckerResult();
                // By this point the new attribute is already in the signer info. The checker's
                // detail goes only to the log, and the exception carries a localized message.
                if (!cAdES_C_TimeStampAttrChecker.check(this, checkerResult))
                {
                    msLogger.error(checkerResult.toString());
                    throw new CMSSignatureException(
                        CMSSignatureI18n.getMsg(E_KEYS.nzt, new string[0]));
                }
            }
        }

        /// <summary>
        /// Both constructors set the type to obh after the base constructor runs.
        /// </summary>
        internal CadesCSignature(BaseSignedData aBaseSignedData)
            : base(aBaseSignedData)
        {
            mSignatureType = ESignatureType.obh;
        }

        internal CadesCSignature(BaseSignedData aBaseSignedData, ESignerInfo aSignerInfo)
            : base(aBaseSignedData, aSignerInfo)
        {
            mSignatureType = ESignatureType.obh;
        }

        /// <summary>
        /// Base attributes come first, because the timestamp step throws unless attributes under
        /// AttributeOIDs.nov already exist.
        /// </summary>
        [Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
        [Throws(new string[]{
            "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException"})]
        protected internal override void _addUnsignedAttributes(java.util.Map aParameters)
        {
            base._addUnsignedAttributes(aParameters);
            _addTimeStamp_C_Attribute(aParameters);
        }
    }
}
