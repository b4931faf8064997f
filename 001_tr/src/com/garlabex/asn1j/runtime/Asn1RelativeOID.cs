/*
 * Asn1RelativeOID holds a relative object identifier as the inherited int[] value, one entry per
 * component, and converts it to and from BER, PER and XML/XER text. The BER and PER paths hand the
 * component octets to buffer or stream helpers, and the BER paths add the RelativeOidTag header
 * only when explicit tagging is requested. Text decoding parses dotted decimal digits directly
 * into value, and the XML encoders write toXMLValue() between start and end elements. The static
 * constructor sets up the shared tag and utility object, and validate and decodeXER both cap a
 * value at 128 components.
 */
using com.garlabex.asn1j.runtime;

namespace com.garlabex.asn1j.runtime {
    [System.Serializable]
    public class Asn1RelativeOID : Asn1ObjectIdentifier {
        internal static Asn1Tag RelativeOidTag;

        private const long serialVersionUID = -6333449510838564262L;

        private static Asn1Utility utility;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureRelativeOidLoaded() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 139, 70, 232, 87, 226, 80, 231, 20, 227, 160, 71, 235, 4, 183, 231, 120, 236, 40, 235, 77, 236, 20, 238, 57, 234, 120, 233, 58, 238, 54, 230, 45, 231, 90, 235, 51, 240, 59, 229, 78, 235, 58, 236, 42, 234, 58 })]
        public override void decodeXER(string text, string qName) {
            // Never changes from 0, so every while (flag == 0) loop in this method runs until one
            // of its break statements.
            int flag = 0;
            text = java.lang.String.instancehelper_trim(text);
            int current = 0;
            int length = java.lang.String.instancehelper_length(text);
            // Text that is empty or only whitespace is rejected before any array is allocated.
            if (length == 0) {
                throw new com.garlabex.asn1j.runtime.Asn1InvalidObjectIDException();
            }
            int count = 0;
            int pos = -1;
            // Counts the dots to size the array: each dot found adds one, and the final increment
            // after the loop adds the last component, so "1.22.3" gives 2 + 1 = 3.
            do {
                if ((pos = java.lang.String.instancehelper_indexOf(text, (int)'.', pos + 1)) < 0) {
                    break;
                }
                count++;
            }
            while (flag == 0);
            count++;
            // Applies the same 128-component limit that validate enforces.
            if (count > 128) {
                throw new com.garlabex.asn1j.runtime.Asn1InvalidObjectIDException();
            }
            value = new int[count];
            int index;
            pos = index = 0;
            // Single scan that builds each component in current and stores it when a dot is
            // reached; any character that is neither a digit nor a dot, including inner
            // whitespace, ends in the throw below.
            do {
                if (pos >= length) {
                    break;
                }
                int ch = java.lang.String.instancehelper_charAt(text, pos);
                if (java.lang.Character.isDigit((char)ch)) {
                    // Decimal accumulation: ch - 48 is the digit's value, so "22" goes 0*10+2 = 2,
                    // then 2*10+2 = 22.
                    current = current * 10 + (ch - 48);
                    if (flag == 0) {
                        pos++;
                        continue;
                    }
                }
                if (ch == 46) {
                    // A dot in the last position is rejected, so "1.2." throws instead of leaving
                    // a missing final component.
                    if (pos + 1 >= length) {
                        throw new com.garlabex.asn1j.runtime.Asn1InvalidObjectIDException();
                    }
                    value[index++] = current;
                    current = 0;
                    if (flag == 0) {
                        pos++;
                        continue;
                    }
                }
                throw new com.garlabex.asn1j.runtime.Asn1InvalidObjectIDException();
            }
            while (flag == 0);
            // Stores the component after the last dot, which no dot triggers; for "1.22.3" value
            // ends as {1, 22, 3}.
            value[index] = current;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 18, 232, 60 })]
        public Asn1RelativeOID() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 165, 169 })]
        public Asn1RelativeOID(int[] iarr) : base(iarr) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 136, 162, 242, 121, 237, 5, 234, 43 })]
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength) {
            int explicitFlag = explicitTagging ? 1 : 0;
            // With explicit tagging, matchTag reads and checks the RelativeOidTag header and
            // returns the content length; otherwise the caller-supplied implicitLength is used.
            int length = explicitFlag == 0 ? implicitLength : com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, RelativeOidTag);
            value = buffer.decodeRelOIDContents(length);
            buffer.setTypeCode((short)13);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 125, 136, 234, 41, 11, 226, 36, 238, 50, 241, 160, 78, 231, 159, 189, 227, 81, 239, 38 })]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging) {
            int explicitFlag = explicitTagging ? 1 : 0;
            int flag = 0;
            // An empty identifier cannot be encoded, so it fails here before anything is written
            // to the buffer.
            if (value.Length < 1) {
                throw new com.garlabex.asn1j.runtime.Asn1InvalidObjectIDException();
            }
            int length = 0;
            // Encodes the components from last to first, summing the octet counts that
            // encodeIdentifier returns.
            int index = value.Length - 1;
            do {
                if (index < 0) {
                    break;
                }
                length += buffer.encodeIdentifier(value[index]);
                index += -1;
            }
            while (flag == 0);
            // The tag and length are added only with explicit tagging, and their octets are
            // counted too, so the result is the total number of octets written; with implicit
            // tagging only the content octets are counted.
            if (explicitFlag != 0) {
                length += buffer.encodeTagAndLength(RelativeOidTag, length);
            }
            return length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 30, 232, 22, 228, 45, 241, 160, 66, 237, 159, 191, 235, 113, 239, 58, 235, 10 })]
        public override void decode(com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer buffer) {
            // A length of zero or less is rejected by the throw below, so a successful decode
            // always yields at least one component.
            int length = (int)buffer.decodeLength();
            if (length > 0) {
                // The trace handler brackets the contents: a "value" field is opened before
                // decodeRelOIDContents reads them and setBitCount is called after.
                buffer.getTraceHandler().newBitField("value", 0);
                value = buffer.decodeRelOIDContents(length);
                buffer.getTraceHandler().setBitCount();
                buffer.setTypeCode((short)13);
                return;
            }
            throw new Asn1InvalidObjectIDException();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 158, 234, 61, 235, 88, 142 })]
        public override void encode(com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer buffer) {
            if (value.Length < 1) {
                throw new Asn1InvalidObjectIDException();
            }
            buffer.encodeRelOIDLengthAndValue(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 25, 106, 231, 74, 235, 38, 236, 32, 233, 103 })]
        public override void encode(Asn1XerEncoder encoder, string elemName) {
            // A null element name falls back to "RELATIVE_OID"; the XML encode method below uses
            // the same default.
            if (elemName == null) {
                elemName = "RELATIVE_OID";
            }
            encoder.encodeStartElement(elemName);
            Asn1RelativeOID.utility.lcheck(4);
            ((Asn1XmlXerEncoder)encoder).copy(toXMLValue());
            encoder.encodeEndElement(elemName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 23, 234, 159, 189, 233, 104, 235, 77, 236, 92, 234, 49 })]
        public override void encode(Asn1XmlEncoder encoder, string elemName, string nsPrefix) {
            if (elemName == null) {
                elemName = "RELATIVE_OID";
            }
            encoder.encodeStartElement(elemName, nsPrefix, true);
            Asn1RelativeOID.utility.lcheck(4);
            ((Asn1XmlXerEncoder)encoder).copy(toXMLValue());
            encoder.encodeEndElement(elemName, nsPrefix);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 24, 234, 51 })]
        public override void decodeXML(string text, string qName) {
            // XML text is parsed exactly like XER text, so the dotted-decimal rules and
            // 128-component limit apply here too.
            decodeXER(text, qName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 132, 72, 226, 72, 236, 26, 241, 87, 231, 32, 227, 104, 235, 52, 231, 92, 236, 49, 239, 78, 231, 58 })]
        public override void encode(Asn1BerOutputStream stream, bool explicitTagging) {
            int explicitFlag = explicitTagging ? 1 : 0;
            int flag = 0;
            int length = 0;
            int index = 0;
            // A forward stream needs the content length before the contents, so the first pass
            // only sums CountOctets for each component, and the second pass writes them in order.
            do {
                if (index >= value.Length) {
                    break;
                }
                length += Asn1Utility.CountOctets(value[index]);
                index++;
            }
            while (flag == 0);
            // The tag is written only with explicit tagging, but the length is written in both
            // cases.
            if (explicitFlag != 0) {
                stream.encodeTag(RelativeOidTag);
            }
            stream.encodeLength(length);
            index = 0;
            do {
                if (index >= value.Length) {
                    break;
                }
                stream.encodeIdentifier(value[index]);
                index++;
            }
            while (flag == 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 150, 234, 160, 71, 235, 159, 179, 238, 116 })]
        public override void encode(Asn1PerOutputStream stream) {
            if (value.Length < 1) {
                throw new com.garlabex.asn1j.runtime.Asn1InvalidObjectIDException();
            }
            stream.encodeRelOIDLengthAndValue(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 176, 248, 73, 247, 32, 235, 160, 71 })]
        protected internal override void validate() {
            // Null and out-of-range lengths get different exceptions: NullPointerException for a
            // missing array, Asn1InvalidObjectIDException for 0 or more than 128 components.
            if (value == null) {
                string message = "value is null";
                throw new java.lang.NullPointerException(message);
            }
            if (value.Length == 0 || value.Length > 128) {
                throw new com.garlabex.asn1j.runtime.Asn1InvalidObjectIDException();
            }
        }

        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 122, 165, 238, 13 })]
        static Asn1RelativeOID() {
            // Base class statics are loaded first, then the shared RelativeOidTag used by the BER
            // paths and TAG is built, along with the utility object that both XML encode methods
            // call.
            com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.EnsureObjectIdentifierLoaded();
            Asn1RelativeOID.RelativeOidTag = new Asn1Tag((short)0, (short)0, (short)13);
            Asn1RelativeOID.utility = Asn1Utility.GetInstance();
        }

        [IKVM.Attributes.HideFromJava]
        protected Asn1RelativeOID(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static com.garlabex.asn1j.runtime.Asn1Tag TAG {
            [IKVM.Attributes.HideFromJava]
            get {
                return RelativeOidTag;
            }
        }
    }
}
