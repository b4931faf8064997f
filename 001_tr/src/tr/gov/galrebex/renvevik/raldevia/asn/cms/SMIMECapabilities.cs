/*
 * Converts a list of capability entries to and from ASN.1 BER through the asn1j runtime, and
 * prints it as indented text. SMIMECapabilities holds an array of SMIMECapability items. Its
 * decode reads items while the enclosing length has not been used up. Its encode has the items
 * write themselves and then adds the outer tag. Each SMIMECapability is a sequence of a required
 * object identifier and an optional open-type value. Its field labels come from a static name
 * table that is built when the type loads.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class SMIMECapabilities : Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Null after the parameterless constructor; getLength and encode read Length directly, so
        /// they need an array to be set first.
        /// </summary>
        public SMIMECapability[] elements;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EmptyStaticHook()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SMIMECapabilities()
        {
            elements = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SMIMECapabilities(int numRecords)
        {
            // Makes an array of numRecords null slots, which the caller must fill before encode,
            // since encode calls into every slot it visits.
            elements = new SMIMECapability[numRecords];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SMIMECapabilities(SMIMECapability[] elements_)
        {
            elements = elements_;
        }

        public override int getLength()
        {
            return elements.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int validationFlag = CMSVersion.ValidationFlag;
            // With @explicit the outer tag is read from the buffer and its length is used;
            // otherwise the caller's implicitLength bounds the contents.
            int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
            LinkedList linkedList = new LinkedList();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            // Stays 0 because each item is decoded with explicit true, so the item reads its own
            // tag and length instead.
            int elementLength = 0;
            while (!context.expired())
            {
                SMIMECapability capability = new SMIMECapability();
                capability.decode(buffer, true, elementLength);
                linkedList.add(capability);
                if (validationFlag != 0)
                {
                    break;
                }
            }

            // Items are first collected in a linked list because their count is only known once
            // the context has expired; they are then copied into an array of exactly that size.
            elements = new SMIMECapability[linkedList.size()];
            linkedList.toArray(elements);

            // When the outer length came back as -9999, a closing tag matched against Asn1Tag.azk
            // is consumed after the contents.
            if (@explicit && length == -9999)
            {
                matchTag(buffer, Asn1Tag.azk);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int validationFlag = CMSVersion.ValidationFlag;
            int length = 0;
            // Elements are encoded from the last index down to 0, and the outer tag and length are
            // written after them using the summed contents length.
            int index = elements.Length - 1;
            while (index >= 0)
            {
                int elementLength = elements[index].encode(buffer, true);
                length += elementLength;
                index += -1;
                if (validationFlag != 0)
                {
                    break;
                }
            }

            if (@explicit)
            {
                length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
            }

            // Returns the total bytes written: the contents plus the outer tag and length when
            // @explicit is set.
            return length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            int validationFlag = CMSVersion.ValidationFlag;
            // A list with no array prints nothing at all.
            if (elements == null)
            {
                return;
            }

            for (int i = 0; i < elements.Length; i++)
            {
                // Labels each entry with its index, so _varName "caps" gives "caps[0]", "caps[1]"
                // and so on. Entries print at the same level as the list.
                string elementName = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]")
                    .toString();
                elements[i].print(_out, elementName, _level);
                if (validationFlag != 0)
                {
                    break;
                }
            }
        }

        static SMIMECapabilities()
        {
            setKey(CmsConstants.ConstantBytes);
        }

        [HideFromJava]
        protected SMIMECapabilities(SerializationInfo d, StreamingContext e)
            : base(d, e)
        {
        }
    }

    [Serializable]
    public class SMIMECapability : Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Required on both encode and decode: a null value here makes encode throw, and decode
        /// throws when this field's tag is absent.
        /// </summary>
        public Asn1ObjectIdentifier capabilityID;

        /// <summary>
        /// Optional; left null when the sequence ends right after the identifier.
        /// </summary>
        public Asn1OpenType parameters;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] fieldNames;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EmptyStaticMarker()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SMIMECapability()
        {
            init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
            // Clears both fields first, so a reused instance keeps no values from an earlier
            // decode.
            init();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elementLength = new IntHolder();

            // The first element must carry the tag tested with 0, 0, 6. Its content length lands
            // in elementLength and is passed to the identifier's decode.
            bool matched = context.matchElemTag(0, 0, 6, elementLength, false);
            if (matched)
            {
                capabilityID = new Asn1ObjectIdentifier();
                capabilityID.decode(buffer, true, elementLength.value);
            }

            if (!matched || CMSVersion.ValidationFlag != 0)
            {
                throw new Asn1MissingRequiredException(buffer, fieldNames[2]);
            }

            // Whatever follows the identifier inside this sequence is taken whole as the open-type
            // parameters value.
            if (!context.expired())
            {
                parameters = new Asn1OpenType();
                parameters.decode(buffer, true, 0);
            }

            // If content still remains and it carries the identifier's tag again, the sequence is
            // out of order and an Asn1SeqOrderException is thrown.
            if (!context.expired())
            {
                Asn1Tag tag = buffer.peekTag();
                if (tag.equals(0, 0, 6))
                {
                    throw new Asn1SeqOrderException();
                }
            }

            if (@explicit && length == -9999)
            {
                matchTag(buffer, Asn1Tag.azk);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;
            // Fields are encoded in reverse of their decode order, parameters first and then
            // capabilityID, so the outer tag written last covers both.
            if (parameters != null)
            {
                int elementLength = parameters.encode(buffer, true);
                length += elementLength;
            }

            if (capabilityID != null)
            {
                int elementLength = capabilityID.encode(buffer, true);
                length += elementLength;
            }

            if (capabilityID == null || CMSVersion.ValidationFlag != 0)
            {
                throw new Asn1MissingRequiredException(fieldNames[2]);
            }

            if (@explicit)
            {
                length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
            }

            return length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            // Prints a header line made of the variable name plus label 1. The fields are printed
            // one level deeper, and a closing brace goes at the original level.
            _out.println(new java.lang.StringBuilder().append(_varName).append(fieldNames[1]).toString());
            if (capabilityID != null)
            {
                capabilityID.print(_out, fieldNames[2], _level + 1);
            }

            if (parameters != null)
            {
                parameters.print(_out, fieldNames[0], _level + 1);
            }

            indent(_out, _level);
            _out.println("}");
        }

        public virtual void init()
        {
            // Also called by decode, so absent optional content ends up as null rather than stale
            // data.
            capabilityID = null;
            parameters = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SMIMECapability(Asn1ObjectIdentifier capabilityID_, Asn1OpenType parameters_)
        {
            capabilityID = capabilityID_;
            parameters = parameters_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SMIMECapability(Asn1ObjectIdentifier capabilityID_)
        {
            capabilityID = capabilityID_;
        }

        /// <summary>
        /// The int[] overloads build the identifier from its numeric component array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SMIMECapability(int[] capabilityID_, Asn1OpenType parameters_)
        {
            capabilityID = new Asn1ObjectIdentifier(capabilityID_);
            parameters = parameters_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SMIMECapability(int[] capabilityID_)
        {
            capabilityID = new Asn1ObjectIdentifier(capabilityID_);
        }

        /// <summary>
        /// XORs each character with a mask that cycles through five values by index modulo 5; for
        /// example, index 7 gives 7 % 5 = 2 and uses 31. Returns the interned result.
        /// </summary>
        private static string Unscramble(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 69;
                        break;
                    case 1:
                        mask = 11;
                        break;
                    case 2:
                        mask = 31;
                        break;
                    case 3:
                        mask = 38;
                        break;
                    default:
                        mask = 121;
                        break;
                }

                chars[i] = (char)(chars[i] ^ mask);
            }

            return string.Intern(new string(chars));
        }

        static SMIMECapability()
        {
            // The label table must be filled before any print or exception reads fieldNames.
            string[] names = new string[3];
            names[0] = Unscramble("5jmG\u0014 \u007FzT\n");
            names[1] = Unscramble("ep");
            names[2] = Unscramble("&joG\u001B,gvR\0\u000CO");
            fieldNames = names;
            setKey(CmsConstants.ConstantBytes);
        }

        /// <summary>
        /// Hands the serialization data to the base constructor and sets no fields of its own.
        /// </summary>
        [HideFromJava]
        protected SMIMECapability(SerializationInfo d, StreamingContext e)
            : base(d, e)
        {
        }
    }
}
