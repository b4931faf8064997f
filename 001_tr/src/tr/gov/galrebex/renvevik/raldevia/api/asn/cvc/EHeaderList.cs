/*
 * Wraps a HeaderList whose value holds raw BER tag and length entries, and reads that value back
 * as a list of tags with their declared lengths. The bytes come in through setHeaderList, usually
 * via fromValue, or through the base class when the byte[] constructor is used. getListInfo walks
 * the bytes on every call and builds an insertion-ordered map from tag to length, and
 * getMessageLen adds those lengths together. Nothing is cached, so each call parses the current
 * value again.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.asn.cvc;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cvc
{
    [Serializable]
    [global::IKVM.Attributes.Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cvc/HeaderList;>;")]
    public class EHeaderList : BaseASNWrapper
    {
        /// <summary>
        /// Has an empty body, so a call does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureHeaderListInitialized()
        {
        }

        /// <summary>
        /// Leaves the HeaderList value unset, so setHeaderList must run before getListInfo or
        /// getMessageLen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EHeaderList()
            : base(new HeaderList())
        {
        }

        /// <summary>
        /// Stores the caller's array itself, so later changes to that array show up in getListInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setHeaderList(byte[] aHeaderListValue)
        {
            ((HeaderList)getObject()).value = aHeaderListValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [global::IKVM.Attributes.Signature("()Ljava/util/LinkedHashMap<Lcom/garlabex/asn1j/runtime/Asn1Tag;Ljava/lang/Integer;>;")]
        public virtual LinkedHashMap getListInfo()
        {
            Asn1BerDecodeBuffer.Initialize();
            var asn1BerDecodeBuffer = new Asn1BerDecodeBuffer(((HeaderList)getObject()).value);
            var aTag = new Asn1Tag();
            var aLength = new IntHolder();
            var linkedHashMap = new LinkedHashMap();
            // The loop runs until the decoder has consumed as many bytes as the value holds; an
            // empty value gives an empty map.
            while (asn1BerDecodeBuffer.getByteCount() < ((HeaderList)getObject()).value.Length)
            {
                var asn1Tag = new Asn1Tag();
                if (asn1BerDecodeBuffer.matchTag(aTag, asn1Tag, aLength))
                {
                    continue;
                }

                if (!asn1BerDecodeBuffer.matchTag(asn1Tag, null, aLength))
                {
                    continue;
                }

                // Entries tagged RsaPublicKey.ClassTag are read but not recorded, so their lengths
                // never count toward getMessageLen.
                if (asn1Tag.equals(RsaPublicKey.ClassTag))
                {
                    continue;
                }

                // If a tag equal to one already present comes again, LinkedHashMap overwrites its
                // length but keeps its first position.
                linkedHashMap.put(asn1Tag, java.lang.Integer.valueOf(aLength.value));
            }

            return linkedHashMap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EHeaderList(HeaderList aObject)
            : base(aObject)
        {
        }

        /// <summary>
        /// Passes its argument to the base constructor together with an empty HeaderList to fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EHeaderList(byte[] aEncoded)
            : base(aEncoded, new HeaderList())
        {
        }

        /// <summary>
        /// Takes the raw content bytes and stores them as they are, unlike the byte[] constructor,
        /// which hands its argument to the base constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public static EHeaderList fromValue(byte[] aHeaderListValue)
        {
            var eHeaderList = new EHeaderList();
            eHeaderList.setHeaderList(aHeaderListValue);
            return eHeaderList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public virtual int getMessageLen()
        {
            // For example, recorded entries with lengths 5 and 12 give 17, and an empty map gives
            // 0; exceptions from getListInfo pass straight through.
            var num = 0;
            var listInfo = getListInfo();
            var values = listInfo.values();
            var iterator = values.iterator();
            while (iterator.hasNext())
            {
                var integer = (java.lang.Integer)iterator.next();
                num += integer.intValue();
            }

            return num;
        }

        /// <summary>
        /// Used by .NET serialization; restoring the state is left to the base class.
        /// </summary>
        [HideFromJava]
        protected EHeaderList(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
            : base(p0, p1)
        {
        }
    }
}
