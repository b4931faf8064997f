/*
 * Holds a record made of a required certificate ID and optional extensions, and converts it to and
 * from BER. decode first clears both fields with init. It then reads a SEQUENCE holding the CertID
 * and an optional context tag [0] that wraps the extensions, and rejects any leftover element
 * carrying either tag. encode writes the same fields in reverse order and adds the outer tag only
 * when asked. Labels for errors and printing come from the A array, which the static constructor
 * fills before any instance exists.
 */
#nullable enable
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
    
    [global::System.SerializableAttribute]
    public class Request : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static string[] A;
        
        public CertID reqCert;
        
        public tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions singleRequestExtensions;
        
        static Request()
        {
            // Each entry passes through DecodeString. setKey receives OcspKeyData.KeyBytes here,
            // so it runs before any instance of this type is encoded or decoded.
            A = new string[] { DecodeString(""), DecodeString("\\^"), DecodeString("") };
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(OcspKeyData.KeyBytes);
        }
        
        /// <summary>
        /// XORs each character with a mask that cycles every five positions, so the character at
        /// index 7 uses 7 % 5 = 2, mask 35; applying it twice returns the input, and the result is
        /// interned.
        /// </summary>
        private static string DecodeString(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 124;
                        break;
                    case 1:
                        mask = 37;
                        break;
                    case 2:
                        mask = 35;
                        break;
                    case 3:
                        mask = 62;
                        break;
                    default:
                        mask = 115;
                        break;
                }
                chars[i] = (char) (chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public static void PlaceholderInit()
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Request()
            : 
                base()
        {
            // Default construction leaves both fields null through init, ready for decode to fill
            // them.
            init();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Request(tr.gov.galrebex.renvevik.raldevia.asn.ocsp.CertID reqCert_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions singleRequestExtensions_)
            : 
                base()
        {
            this.reqCert = reqCert_;
            this.singleRequestExtensions = singleRequestExtensions_;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Request(tr.gov.galrebex.renvevik.raldevia.asn.ocsp.CertID reqCert_)
            : 
                base()
        {
            // Extensions stay null here, so encode omits the [0] element entirely.
            this.reqCert = reqCert_;
        }
        
        public virtual void init()
        {
            reqCert = null;
            singleRequestExtensions = null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"})]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit set, matchTag consumes the outer tag and yields the content length;
            // otherwise the caller has already consumed the tag and passes the length in.
            int tlen = @explicit
                ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
                : implicitLength;
            // Clears values from any earlier decode so a missing optional element ends up null
            // rather than stale.
            init();
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, tlen);
            global::com.garlabex.asn1j.runtime.IntHolder lenHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
            
            // Universal class, constructed, tag 16 is the SEQUENCE holding the certificate ID; it
            // is required, so its absence throws with label A[0].
            if (!context.matchElemTag((short) 0, (short) 32, 16, lenHolder, false))
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
            
            reqCert = new CertID();
            reqCert.decode(buffer, true, lenHolder.@value);
            if (global::tr.gov.galrebex.renvevik.raldevia.asn.ocsp._ocspValues.Initialized)
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
            
            // Optional context-specific, constructed [0] element carrying the extensions; it is
            // skipped when the next tag differs.
            if (context.matchElemTag((short) 128, (short) 32, 0, lenHolder, true))
            {
                int savedByteCount = buffer.getByteCount();
                singleRequestExtensions = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions();
                singleRequestExtensions.decode(buffer, true, lenHolder.@value);
                // Byte counts before and after give the size consumed: 40 then 62 means 22 bytes.
                // A declared length of 22 passes, 21 throws, and a declared -9999 skips the check.
                int read = buffer.getByteCount() - savedByteCount;
                if (read != lenHolder.@value && lenHolder.@value != -9999)
                    throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
            }
            
            // Remaining content whose tag matches either field means a duplicated or misplaced
            // element and raises a sequence-order error; other trailing tags are not checked here.
            if (!context.expired())
            {
                global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
                if (tag.equals((short) 0, (short) 32, 16) || tag.equals((short) 128, (short) 32, 0))
                    throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // Components are written in reverse of their decode order, extensions before the
            // certificate ID and the outer header last. The return value counts every byte
            // written, headers included.
            int elemLength = 0;
            int implicitLength;
            if (singleRequestExtensions != null)
            {
                implicitLength = singleRequestExtensions.encode(buffer, true);
                // The size of the [0] header is added to the content size: 20 content bytes plus a
                // 2-byte header gives 22.
                implicitLength += buffer.encodeTagAndLength((short) 128, (short) 32, 0, implicitLength);
                elemLength += implicitLength;
            }
            
            if (reqCert != null)
            {
                implicitLength = reqCert.encode(buffer, true);
                elemLength += implicitLength;
                if (global::tr.gov.galrebex.renvevik.raldevia.asn.ocsp._ocspValues.Initialized)
                    throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
            }
            else
            {
                // reqCert is required, and a null value throws before any outer tag is written,
                // even though extension bytes may already be in the buffer.
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
            }
            
            if (@explicit)
            {
                // Only explicit encoding wraps the summed component lengths in the outer tag and
                // length.
                elemLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, elemLength);
            }
            return elemLength;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(global::java.io.PrintStream @out, string varName, int level)
        {
            // Prints varName with the A[1] suffix, then each present field one level deeper under
            // labels A[0] and A[2], then a closing brace back at the original level.
            indent(@out, level);
            @out.println(new global::java.lang.StringBuilder().append(varName).append(A[1]).toString());
            if (reqCert != null)
            {
                reqCert.print(@out, A[0], level + 1);
            }
            if (singleRequestExtensions != null)
            {
                singleRequestExtensions.print(@out, A[2], level + 1);
            }
            indent(@out, level);
            @out.println("}");
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        protected Request(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
