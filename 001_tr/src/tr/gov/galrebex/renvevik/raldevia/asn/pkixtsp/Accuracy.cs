/*
 * Holds three optional integer fields, seconds, millis and micros, and converts them to and from
 * BER through the asn1j runtime. decode reads an outer tag only when explicit, clears the fields
 * with init, then matches each element tag in a fixed order, checks that millis and micros fall in
 * 1..999, and rejects a known element tag left over afterwards. encode applies the same range
 * checks, writes the fields in the opposite order and returns the number of bytes written. print
 * dumps the present fields with indentation, and the static constructor fills the messages table
 * used for labels and error text.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;

    #pragma warning disable 1591

    [Serializable]
    public class Accuracy : global::com.garlabex.asn1j.runtime.Asn1Type {
    
        private const long serialVersionUID = 55L;
        
        /// <summary>
        /// Filled once by the static constructor. Entries 0 and 1 are the millis and micros
        /// range-error texts, and entries 2 to 5 are print labels.
        /// </summary>
        private static string[] messages;
        
        [System.Runtime.CompilerServices.SpecialName]
        public static void TouchStatics() {}
        
        /// <summary>
        /// A null field means the element is absent: decode leaves it null when its tag is not
        /// matched, and encode and print skip it.
        /// </summary>
        public global::com.garlabex.asn1j.runtime.Asn1Integer seconds;
        
        public Accuracy() {
            init();
        }
        
        /// <summary>
        /// Stores the given objects as they are, so any null argument leaves that element absent.
        /// No range check runs until encode.
        /// </summary>
        public Accuracy(global::com.garlabex.asn1j.runtime.Asn1Integer seconds_, global::com.garlabex.asn1j.runtime.Asn1Integer millis_, global::com.garlabex.asn1j.runtime.Asn1Integer micros_) {
            
            seconds = seconds_;
            millis = millis_;
            micros = micros_;
        }
        
        public global::com.garlabex.asn1j.runtime.Asn1Integer millis;
        
        /// <summary>
        /// Wraps each long in a new Asn1Integer, so all three elements are present. A millis or
        /// micros value outside 1..999, such as 0, is accepted here but makes encode throw.
        /// </summary>
        public Accuracy(long seconds_, long millis_, long micros_) {
            seconds = new global::com.garlabex.asn1j.runtime.Asn1Integer(seconds_);
            millis = new global::com.garlabex.asn1j.runtime.Asn1Integer(millis_);
            micros = new global::com.garlabex.asn1j.runtime.Asn1Integer(micros_);
        }
        
        public global::com.garlabex.asn1j.runtime.Asn1Integer micros;
        
        /// <summary>
        /// decode calls this first, so values from an earlier decode do not survive into a message
        /// that omits them.
        /// </summary>
        public virtual void init() {
            seconds = null;
            millis = null;
            micros = null;
        }
        
        [Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"})]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            // With explicit set, the outer tag is matched and its length is read from the buffer.
            // Otherwise the caller's implicitLength bounds the content.
            int dataLength = (@explicit) ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;
            init();
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, dataLength);
            global::com.garlabex.asn1j.runtime.IntHolder lenHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
            // Tag (0, 0, 2) is a universal-class primitive INTEGER, so seconds carries its own tag
            // and is decoded explicitly with the length just matched.
            if (context.matchElemTag(0, 0, 2, lenHolder, false)) {
                seconds = new global::com.garlabex.asn1j.runtime.Asn1Integer();
                seconds.decode(buffer, true, lenHolder.value);
            }
            int startPos;
            // Class 128 marks a context-specific tag. millis is tag number 0 and is decoded
            // implicitly, so its content follows the matched length directly.
            if (context.matchElemTag(128, 0, 0, lenHolder, true)) {
                startPos = buffer.getByteCount();
                millis = new global::com.garlabex.asn1j.runtime.Asn1Integer();
                millis.decode(buffer, false, lenHolder.value);
                // Values below 1 or above 999 raise a constraint error: 0 and 1000 both throw,
                // while 999 passes.
                if (millis.value < 1L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(messages[0], millis.value);
                }
                if (millis.value > 999L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(messages[0], millis.value);
                }
                // The bytes consumed since startPos must equal the declared length. A mismatch
                // throws, unless the declared length is -9999, which skips the check.
                int actLen = buffer.getByteCount() - startPos;
                if (actLen != lenHolder.value) {
                    if (lenHolder.value != -9999) {
                        throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                    }
                }
            }
            // micros is context-specific tag number 1. It is handled like millis, with the same
            // 1..999 range, but reports errors with messages[1].
            if (context.matchElemTag(128, 0, 1, lenHolder, true)) {
                startPos = buffer.getByteCount();
                micros = new global::com.garlabex.asn1j.runtime.Asn1Integer();
                micros.decode(buffer, false, lenHolder.value);
                if (micros.value < 1L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(messages[1], micros.value);
                }
                if (micros.value > 999L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(messages[1], micros.value);
                }
                int actLen = buffer.getByteCount() - startPos;
                if (actLen != lenHolder.value) {
                    if (lenHolder.value != -9999) {
                        throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                    }
                }
            }
            // If content remains and the next tag is one of the three element tags, that element
            // came out of order or twice, for example micros followed by millis, so decode throws.
            if (!context.expired()) {
                global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
                if (nextTag.equals(0, 0, 2) || nextTag.equals(128, 0, 0) || nextTag.equals(128, 0, 1)) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }
        }
        
        [HideFromJava]
        protected Accuracy(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }
        
        /// <summary>
        /// Elements are written in the reverse of decode order: micros, then millis, then seconds.
        /// Each tag and length is written after its content, so the content length is known when
        /// the header is encoded.
        /// </summary>
        [Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
            int explicitLength = 0;
            int len = 0;
            if (micros != null) {
                if (micros.value < 1L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(messages[1], micros.value);
                }
                if (micros.value > 999L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(messages[1], micros.value);
                }
                // micros is encoded without its own tag and then wrapped in context tag 1 with
                // that length. len then holds the content bytes plus the header bytes.
                len = micros.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 0, 1, len);
                explicitLength += len;
            }
            if (millis != null) {
                if (millis.value < 1L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(messages[0], millis.value);
                }
                if (millis.value > 999L) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(messages[0], millis.value);
                }
                len = millis.encode(buffer, false);
                len += buffer.encodeTagAndLength(128, 0, 0, len);
                explicitLength += len;
            }
            if (seconds != null) {
                // seconds is encoded with its own universal tag, so no extra header is added.
                len = seconds.encode(buffer, true);
                explicitLength += len;
            }
            // The outer tag's length is the sum of all element bytes. For example, elements of 3
            // and 4 bytes give a length of 7, and the header bytes are then added to the returned
            // count.
            if (@explicit) {
                explicitLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, explicitLength);
            }
            return explicitLength;
        }
        
        /// <summary>
        /// Prints the variable name followed by messages[5] at the given indent. Each present field
        /// follows one level deeper under its label, and a closing brace ends the output at the
        /// original level.
        /// </summary>
        public override void print(global::java.io.PrintStream _out, string _varName, int _level) {
            indent(_out, _level);
            _out.println(new global::java.lang.StringBuilder().append(_varName).append(messages[5]).toString());
            if (seconds != null) {
                seconds.print(_out, messages[3], _level + 1);
            }
            if (millis != null) {
                millis.print(_out, messages[2], _level + 1);
            }
            if (micros != null) {
                micros.print(_out, messages[4], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }
        
        /// <summary>
        /// Runs once before the class is first used. It fills messages and passes ByteTable.Bytes
        /// to Asn1Type.setKey.
        /// </summary>
        static Accuracy() {
            messages = new string[6];
            messages[0] = Unscramble("");
            messages[1] = Unscramble("");
            messages[2] = Unscramble("\u0001t3\u000Cu\u001F");
            messages[3] = Unscramble("");
            messages[4] = Unscramble("");
            messages[5] = Unscramble("Lf");
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.ByteTable.Bytes);
        }
        
        /// <summary>
        /// XORs each character with a mask picked by its index modulo 5 from a repeating cycle of
        /// five values. For example, index 7 has remainder 2 and uses mask 95. The result is
        /// interned, so equal strings share one instance.
        /// </summary>
        private static string Unscramble(string text) {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++) {
                int mask;
                switch (index % 5) {
                case 0:
                    mask = 108;
                    break;
                case 1:
                    mask = 29;
                    break;
                case 2:
                    mask = 95;
                    break;
                case 3:
                    mask = 96;
                    break;
                default:
                    mask = 28;
                    break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }
    }
}
