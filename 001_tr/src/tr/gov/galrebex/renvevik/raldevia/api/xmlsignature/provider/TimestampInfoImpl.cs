/*
 * Wraps an XAdES encapsulated timestamp together with its timestamp type behind the TimestampInfo
 * interface. Access to the token info and the signed data goes to the wrapped timestamp, and any
 * Java exception from it is rethrown as SignatureRuntimeException. A separate static table maps
 * the ordinals of five TimestampType constants to the numbers 1 to 5. Both classes do their setup
 * in static constructors: the table is filled there, and TimestampInfoImpl decodes two text labels
 * once, which toString later joins with the type and the token's time.
 */
using System;
using System.Text;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.provider
{
    internal class TimestampTypeSwitchMap : java.lang.Object
    {
        /// <summary>
        /// Indexed by TimestampType ordinal; holds 1 to 5 for the five constants set below, and 0
        /// for any other ordinal because a new int array starts zeroed.
        /// </summary>
        internal static int[] TimestampTypeOrdinals;

        static TimestampTypeSwitchMap()
        {
            // Sized from values().Length, so every ordinal the enum has at run time is a valid
            // index.
            TimestampTypeOrdinals = new int[tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.values().Length];
            try
            {
                // Each assignment sits in its own try so that a constant missing at run time (a
                // NoSuchFieldError) only leaves its own slot at 0 while the others are still
                // filled.
                TimestampTypeOrdinals[tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmd.ordinal()] = 1;
            }
            catch (global::System.Exception c)
            {
                // MapException returns null when the caught exception is not a NoSuchFieldError,
                // and that case is rethrown unchanged.
                if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.NoSuchFieldError>(c, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
                {
                    throw;
                }
            }
            try
            {
                TimestampTypeOrdinals[tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qme.ordinal()] = 2;
            }
            catch (global::System.Exception e)
            {
                if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.NoSuchFieldError>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
                {
                    throw;
                }
            }
            try
            {
                TimestampTypeOrdinals[tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmf.ordinal()] = 3;
            }
            catch (global::System.Exception g)
            {
                if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.NoSuchFieldError>(g, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
                {
                    throw;
                }
            }
            try
            {
                TimestampTypeOrdinals[tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmg.ordinal()] = 4;
            }
            catch (global::System.Exception i)
            {
                if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.NoSuchFieldError>(i, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
                {
                    throw;
                }
            }
            try
            {
                TimestampTypeOrdinals[tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmh.ordinal()] = 5;
            }
            catch (global::System.Exception k)
            {
                if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.NoSuchFieldError>(k, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Private constructor, so the class is used only through its static table.
        /// </summary>
        private TimestampTypeSwitchMap()
        {
        }
    }
    
    public class TimestampInfoImpl : java.lang.Object, global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampInfo
    {
        private global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType type;
        private global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.EncapsulatedTimeStamp timestamp;
        /// <summary>
        /// Filled once in the static constructor; toString puts index 1 before the type and index 0
        /// after it.
        /// </summary>
        private static string[] labels;

        static TimestampInfoImpl()
        {
            labels = new string[] { DecodeLabel("XL6"), DecodeLabel(",e{=#\u000Cm{(\u0019\u0016jyx+") };
        }

        /// <summary>
        /// XORs each character with a mask picked by its position mod 5 (120, 12, 22, 88, 80, then
        /// repeating). For example, index 7 gives 7 % 5 = 2 and so mask 22. Applying it twice
        /// returns the input, and the result is interned so that equal results share one instance.
        /// </summary>
        private static string DecodeLabel(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = 120;
                        break;
                    case 1:
                        mask = 12;
                        break;
                    case 2:
                        mask = 22;
                        break;
                    case 3:
                        mask = 88;
                        break;
                    default:
                        mask = 80;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }
        
        /// <summary>
        /// Stores both arguments as given, with no checks; a null timestamp fails only later, when
        /// getTSTInfo or getSignedData dereferences it.
        /// </summary>
        public TimestampInfoImpl(global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType type, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.EncapsulatedTimeStamp timestamp)
        {
            this.type = type;
            this.timestamp = timestamp;
        }
        
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo getTSTInfo()
        {
            try
            {
                // Any Java exception from reading the token is wrapped in
                // SignatureRuntimeException, so callers through the interface see only that type.
                return this.timestamp.getTSTInfo();
            }
            catch (global::System.Exception x)
            {
                // MapException returns null for anything that is not a java.lang.Exception, and
                // such errors propagate unchanged through the bare throw.
                global::java.lang.Exception e = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (e == null)
                {
                    throw;
                }
                throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(e);
            }
        }
        
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType getType()
        {
            return this.type;
        }
        
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData getSignedData()
        {
            try
            {
                return this.timestamp.getSignedData();
            }
            catch (global::System.Exception x)
            {
                // Same wrapping as in getTSTInfo: Java exceptions become
                // SignatureRuntimeException, and anything else is rethrown as is.
                global::java.lang.Exception e = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (e == null)
                {
                    throw;
                }
                throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(e);
            }
        }
        
        public override string toString()
        {
            java.lang.StringBuilder builder = new java.lang.StringBuilder();
            // Produces labels[1], then the type, then labels[0], then the token time's getTime()
            // value, then "}". Because this calls getTSTInfo, a token that cannot be read makes
            // toString throw SignatureRuntimeException.
            builder.append(labels[1]).append((object)this.type).append(labels[0]).append((object)this.getTSTInfo().getTime().getTime()).append("}");
            return builder.toString();
        }
    }
}
