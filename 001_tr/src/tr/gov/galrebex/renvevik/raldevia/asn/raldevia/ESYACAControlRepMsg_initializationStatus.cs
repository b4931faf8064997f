/*
 * Models a two-valued ASN.1 ENUMERATED type on top of the asn1j runtime's Asn1Enumerated,
 * accepting only the values 0 and 1. The static constructor builds a string table, resets the two
 * cached instances and creates one shared Decoder. valueOf maps an integer to one of two lazily
 * created instances, and the nested Decoder reads a BER enum value from a buffer and passes it
 * through valueOf, so out-of-range input fails there. encode re-checks the value before delegating
 * to the base BER encoder, and toString and print turn the value into text through the string
 * table.
 */
using System;
using System.Runtime.Serialization;

using java.io;

using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia {
    [System.Serializable]
    public class ESYACAControlRepMsg_initializationStatus : Asn1Enumerated {
        
        public const int _NOTINITIALIZED = 0;
        public const int _INITIALIZED = 1;
        internal static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus.Decoder SharedDecoder;
        /// <summary>
        /// Asn1Enumerated.Initialize runs before anything else here uses the base type, and
        /// SharedDecoder is assigned here so the DECODER property never returns a fresh instance.
        /// </summary>
        static ESYACAControlRepMsg_initializationStatus() {
            global::com.garlabex.asn1j.runtime.Asn1Enumerated.Initialize();
            // Table layout as used below: toString returns A[0] for value 0, A[2] for value 1 and
            // A[1] for any other value, while print places A[3] between the variable name and the
            // value text.
            A = new string[] {Reveal(""), Reveal("/\u0013/h63\u0013.i"), Reveal(""), Reveal("Z`K")};
            _notinitialized = null;
            _initialized = null;
            SharedDecoder = new ESYACAControlRepMsg_initializationStatus.Decoder();
        }
        
        /// <summary>
        /// XORs each character with a key that repeats every five positions, then interns the
        /// result so equal strings share one instance. For example, the character at index 7 uses 7
        /// % 5 = 2, so its key is 107.
        /// </summary>
        private static string Reveal(string text) {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++) {
                int key;
                switch (index % 5) {
                    case 0:
                        key = 122;
                        break;
                    case 1:
                        key = 93;
                        break;
                    case 2:
                        key = 107;
                        break;
                    case 3:
                        key = 45;
                        break;
                    default:
                        key = 112;
                        break;
                }
                chars[index] = (char) (chars[index] ^ key);
            }
            // The array is changed in place, since ToCharArray returns a copy, and the input
            // string is left untouched.
            return string.Intern(new string(chars));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void OnStaticInit() {
        }
        
        /// <summary>
        /// Protected internal, so outside the assembly only subclasses can build instances; other
        /// callers go through notinitialized, initialized or valueOf.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal ESYACAControlRepMsg_initializationStatus(int value_) : 
                base(value_) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus notinitialized() {
            // The instance is created on first request and then reused, so later calls return the
            // same object until the static constructor resets the field.
            if (((object) tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus._notinitialized) == null) {
                tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus._notinitialized = new tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus(0);
            }
            return tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus._notinitialized;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus initialized() {
            if (((object) tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus._initialized) == null) {
                tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus._initialized = new tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus(1);
            }
            return tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus._initialized;
        }
        
        /// <summary>
        /// Overrides the runtime's Java-style toString; the lookup order matches the table layout
        /// in the static constructor.
        /// </summary>
        public override string toString() {
            int value = this.value;
            if (value == 0) {
                return tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus.A[0];
            }
            if (value == 1) {
                return tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus.A[2];
            }
            return tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus.A[1];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.ThrowsAttribute(new string[] {
                    "com.garlabex.asn1j.runtime.Asn1InvalidEnumException"
                })]
        public static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus valueOf(int _value) {
            if (_value == 0) {
                return tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus.notinitialized();
            }
            if (_value == 1) {
                return tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus.initialized();
            }
            throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException((long)_value);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.ThrowsAttribute(new string[] {
                    "com.garlabex.asn1j.runtime.Asn1Exception"
                })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
            // The constructor accepts any integer, so a subclass instance can hold another value;
            // this check stops it from being written out.
            if (this.value != 0 && this.value != 1) {
                throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException((long)this.value);
            }
            int result = base.encode(buffer, @explicit);
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level) {
            this.indent(@_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus.A[3]).append(this.toString()).toString());
        }
        
        private static string[] A;
        protected internal static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus _notinitialized;
        protected internal static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus _initialized;
        
        /// <summary>
        /// Implements Asn1BerDecoder so generic runtime code can decode this type without knowing
        /// its class.
        /// </summary>
        public class Decoder : java.lang.Object, Asn1BerDecoder {
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Decoder() {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.ThrowsAttribute(new string[] {
                        "com.garlabex.asn1j.runtime.Asn1Exception",
                        "java.io.IOException"
                    })]
            public virtual Asn1Type decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
                // The flag is turned into an int and back into a bool before being passed on, so
                // decodeEnumValue receives the same value as explicit.
                int num = @explicit ? 1 : 0;
                // Any decoded value other than 0 or 1 makes valueOf throw, so this method returns
                // one of the two cached instances or raises Asn1InvalidEnumException.
                return tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus.valueOf(buffer.decodeEnumValue(num != 0, implicitLength));
            }
        }
        
        /// <summary>
        /// Serialization constructor that hands the stored state to the base class.
        /// </summary>
        [IKVM.Attributes.HideFromJavaAttribute]
        protected ESYACAControlRepMsg_initializationStatus(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// Exposes the decoder built in the static constructor; because it is a shared instance
        /// with no fields, callers can reuse it across decodes.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
        public static tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlRepMsg_initializationStatus.Decoder DECODER {
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return SharedDecoder;
            }
        }
    }
}
