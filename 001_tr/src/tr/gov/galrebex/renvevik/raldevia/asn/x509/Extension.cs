/*
 * Models one ASN.1 extension entry as three runtime objects (an object identifier, a boolean flag
 * and an octet string) and moves it to and from BER through the asn1j runtime. decode reads the
 * fields in order from a decode buffer after init resets them, while encode hands them to the
 * encode buffer in reverse order and adds the enclosing tag last. Both paths raise
 * Asn1MissingRequiredException when the identifier or value is absent, and label the error with an
 * entry of the static table A. The static constructor builds that table through Reveal before any
 * instance is used. equals, hashCode and print walk the same three fields with null checks.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::com.garlabex.asn1j.runtime;
    
    [global::System.Serializable]
    public class Extension : Asn1Type
    {
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static string[] A;
        
        private const long serialVersionUID = 55;
        
        // Instance fields
        public global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier extnID;
        public global::com.garlabex.asn1j.runtime.Asn1Boolean critical;
        public global::com.garlabex.asn1j.runtime.Asn1OctetString extnValue;
        
        /// <summary>
        /// Runs once before the type is first used, so A is ready before any decode, encode or
        /// print reads it; it also passes EncodingKeys.meq to Asn1Type.setKey.
        /// </summary>
        static Extension()
        {
            global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension.A = new string[] {
                    Reveal("c\'\nTng3\u000B_"),
                    Reveal("c\'\nTqB"),
                    Reveal("e-\u0017NQe>\u0012"),
                    Reveal("&$")};
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
        }
        
        /// <summary>
        /// XORs each character with a mask chosen by its position modulo 5, cycling through 6, 95,
        /// 126, 58 and 56, so index 7 uses 7 % 5 = 2 and mask 126; applying it twice returns the
        /// input, and the result is interned so equal labels share one instance.
        /// </summary>
        private static string Reveal(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = 6;
                        break;
                    case 1:
                        mask = 95;
                        break;
                    case 2:
                        mask = 126;
                        break;
                    case 3:
                        mask = 58;
                        break;
                    default:
                        mask = 56;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void NoOp()
        {
        }
        
        // Constructors
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Extension(int[] extnID_, bool critical_, byte[] extnValue_)
        {
            // Wraps the raw arrays in new runtime objects; the flag is always wrapped, even when
            // false, and encode later decides whether to write it.
            extnID = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(extnID_);
            critical = new global::com.garlabex.asn1j.runtime.Asn1Boolean(critical_);
            extnValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString(extnValue_);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Extension()
        {
            // Delegates to init so an object built without arguments starts in the same state that
            // decode sets up before reading any bytes.
            this.init();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void init()
        {
            // Resets to the empty state: both required fields are null, so encode fails until they
            // are set, and critical is false, the value kept when the flag is absent from the
            // input.
            extnID = null;
            critical = new global::com.garlabex.asn1j.runtime.Asn1Boolean(false);
            extnValue = null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Extension(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier extnID_, global::com.garlabex.asn1j.runtime.Asn1Boolean critical_, global::com.garlabex.asn1j.runtime.Asn1OctetString extnValue_)
        {
            // Stores the given objects as they are, including null; a null critical is accepted
            // and is then neither encoded nor printed.
            this.extnID = extnID_;
            this.critical = critical_;
            this.extnValue = extnValue_;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Extension(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier extnID_, global::com.garlabex.asn1j.runtime.Asn1OctetString extnValue_)
        {
            this.extnID = extnID_;
            // Without a flag argument critical defaults to false, which encode treats the same as
            // absent.
            this.critical = new global::com.garlabex.asn1j.runtime.Asn1Boolean(false);
            this.extnValue = extnValue_;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Extension(int[] extnID_, byte[] extnValue_)
        {
            extnID = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(extnID_);
            critical = new global::com.garlabex.asn1j.runtime.Asn1Boolean(false);
            extnValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString(extnValue_);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            // Reference check first, then type check, then each field in turn, where null on both
            // sides counts as equal and a null field against a non-null one makes the result
            // false.
            if (((object)this) == obj)
            {
                return true;
            }
            if (!(obj is global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension))
            {
                return false;
            }
            global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension other = (global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension)obj;
            if (this.extnID == null)
            {
                if (other.extnID != null)
                {
                    return false;
                }
            }
            else if (!((global::com.garlabex.asn1j.runtime.Asn1Type)this.extnID).equals(other.extnID))
            {
                return false;
            }
            if (this.critical == null)
            {
                if (other.critical != null)
                {
                    return false;
                }
            }
            else if (!((global::com.garlabex.asn1j.runtime.Asn1Type)this.critical).equals(other.critical))
            {
                return false;
            }
            if (this.extnValue == null)
            {
                if (other.extnValue != null)
                {
                    return false;
                }
            }
            else if (!((global::com.garlabex.asn1j.runtime.Asn1Type)this.extnValue).equals(other.extnValue))
            {
                return false;
            }
            return true;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Combines the three field hashes with the usual 31 multiplier, skipping null fields:
            // with all fields null the result is 1, and with only critical set to a value hashing
            // to h it is 31 * 1 + h.
            int hash = 1;
            if (this.extnID != null)
            {
                hash = 31 * hash + this.extnID.hashCode();
            }
            if (this.critical != null)
            {
                hash = 31 * hash + this.critical.hashCode();
            }
            if (this.extnValue != null)
            {
                hash = 31 * hash + this.extnValue.hashCode();
            }
            return hash;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            bool enabled = global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier.IsEnabled;
            // With explicit set, the sequence tag Asn1Tag.azl must come first and its length
            // bounds the fields; otherwise the caller has already consumed the tag and supplies
            // the length.
            int length = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;
            // Reset before reading so a reused object does not keep old fields, and so critical
            // stays false when the optional boolean is missing.
            this.init();
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            global::com.garlabex.asn1j.runtime.IntHolder holder = new global::com.garlabex.asn1j.runtime.IntHolder();
            
            // matchElemTag checks the next element against universal tag 6, OBJECT IDENTIFIER, and
            // fills holder, whose value goes to the field's own decode call.
            if (!context.matchElemTag((short)0, (short)0, 6, holder, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension.A[1]);
            }
            extnID = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
            extnID.decode(buffer, true, holder.value);
            if (enabled)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension.A[1]);
            }
            
            // Tag 1 is BOOLEAN; the flag is optional, so on a mismatch nothing is read and the
            // false set by init remains.
            if (context.matchElemTag((short)0, (short)0, 1, holder, false))
            {
                this.critical = new global::com.garlabex.asn1j.runtime.Asn1Boolean();
                this.critical.decode(buffer, true, holder.value);
            }
            
            // Tag 4 is OCTET STRING and is required, so its absence throws with the extnValue
            // label.
            if (!context.matchElemTag((short)0, (short)0, 4, holder, false))
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension.A[0]);
            }
            extnValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
            extnValue.decode(buffer, true, holder.value);
            if (enabled)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension.A[0]);
            }
            
            // If content remains within the sequence length and the next tag is any of the three
            // field tags, a field appeared again or out of order, so Asn1SeqOrderException is
            // thrown; other trailing tags are not rejected here.
            if (!context.expired())
            {
                global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
                if (nextTag.equals((short)0, (short)0, 6)
                    || nextTag.equals((short)0, (short)0, 1)
                    || nextTag.equals((short)0, (short)0, 4))
                {
                    throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            bool enabled = global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier.IsEnabled;
            int totalLength = 0;
            int length;
            // Fields are handed to the buffer last-first (extnValue, then critical, then extnID)
            // and the sequence tag after them, since its length is only known once totalLength
            // covers every field; reordering these calls would change the encoded order.
            if (this.extnValue == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension.A[0]);
            }
            length = this.extnValue.encode(buffer, true);
            totalLength = totalLength + length;
            if (enabled)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension.A[0]);
            }
            
            // A flag equal to false is left out, so false and absent encode the same; for example
            // critical true adds its encoded length to totalLength, while false adds nothing and
            // decode later restores false through init.
            if (this.critical != null && !this.critical.equals(false))
            {
                length = this.critical.encode(buffer, true);
                totalLength = totalLength + length;
            }
            
            // Checked only after extnValue and critical have been written, so a missing identifier
            // throws after those bytes are already in the buffer.
            if (this.extnID == null)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension.A[1]);
            }
            length = this.extnID.encode(buffer, true);
            totalLength = totalLength + length;
            if (enabled)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension.A[1]);
            }
            
            // When explicit, the size returned by encodeTagAndLength is added, so the result
            // counts the whole element; otherwise only the field bytes are counted and the caller
            // writes the tag.
            if (@explicit)
            {
                totalLength = totalLength + buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLength);
            }
            return totalLength;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(global::java.io.PrintStream _out, string _varName, int _level)
        {
            // Prints a block: the variable name with the A[3] label at the given level, each
            // non-null field one level deeper under its label, then a closing brace back at the
            // starting level.
            this.indent(_out, _level);
            _out.println(new global::java.lang.StringBuilder().append(_varName).append(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension.A[3]).toString());
            if (this.extnID != null)
            {
                this.extnID.print(_out, A[1], _level + 1);
            }
            if (this.critical != null)
            {
                this.critical.print(_out, A[2], _level + 1);
            }
            if (this.extnValue != null)
            {
                this.extnValue.print(_out, A[0], _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }
		
		/// <summary>
		/// Serialization constructor that hands info and context to the base; its own body restores
		/// none of the three fields.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected Extension(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{
		}
    }
}
