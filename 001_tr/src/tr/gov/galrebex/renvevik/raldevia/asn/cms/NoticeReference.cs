/*
 * Models a two-part ASN.1 value, a DisplayText followed by a list of integers, and moves it to and
 * from BER through the runtime's decode and encode buffers. NoticeReference.decode reads the text,
 * then hands the list to NoticeReference_noticeNumbers.decode, which collects integers until its
 * content runs out; encode walks the same parts in reverse order. Both classes call
 * Asn1Type.setKey with SecondaryBlob.TimestampKey in their static constructors, and print renders
 * the value as an indented tree using labels built when the type loads.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class NoticeReference : Asn1Type
    {
        private const long serialVersionUID = 55L;

        public DisplayText organization;
        public NoticeReference_noticeNumbers noticeNumbers;

        /// <summary>
        /// Labels for exceptions and print: index 0 names the first component, index 1 the integer
        /// list, and index 2 is the suffix printed after the variable name.
        /// </summary>
        private static readonly string[] Labels;

        /// <summary>
        /// Runs once before the type is first used, filling Labels before calling Asn1Type.setKey.
        /// </summary>
        static NoticeReference()
        {
            Labels = new string[3];
            Labels[0] = Reveal("");
            Labels[1] = Reveal("K\u000F^(\0@._,\u0001@\u0012Y");
            Labels[2] = Reveal("\u0005\u001B");
            Asn1Type.setKey(SecondaryBlob.TimestampKey);
        }

        /// <summary>
        /// The body is empty, but calling any static method still guarantees the static constructor
        /// has run, so Labels exist and setKey has been called.
        /// </summary>
        public static void RunTypeInitializer()
        {
        }

        /// <summary>
        /// Each character is XORed with a mask chosen by its position modulo 5, cycling 37, 96, 42,
        /// 65, 99; for example index 7 gives 7 % 5 = 2 and mask 42. The result is interned, so
        /// equal outputs share one instance.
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
                        mask = 37;
                        break;
                    case 1:
                        mask = 96;
                        break;
                    case 2:
                        mask = 42;
                        break;
                    case 3:
                        mask = 65;
                        break;
                    default:
                        mask = 99;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Both components start null, so encode throws until both are assigned.
        /// </summary>
        public NoticeReference()
        {
            ResetFields();
        }

        public NoticeReference(DisplayText organization_, NoticeReference_noticeNumbers noticeNumbers_)
        {
            organization = organization_;
            noticeNumbers = noticeNumbers_;
        }

        /// <summary>
        /// Serialization constructor; it assigns neither component itself.
        /// </summary>
        protected NoticeReference(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public virtual void ResetFields()
        {
            organization = null;
            noticeNumbers = null;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit tagging the outer Asn1Tag.azl tag is matched and its length used;
            // otherwise implicitLength from the caller bounds the content.
            int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
            // Clears earlier values so nothing from a previous decode survives into this one.
            ResetFields();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();

            // Empty content is rejected because the first component is required.
            if (context.expired())
            {
                throw new Asn1MissingRequiredException(buffer, Labels[0]);
            }

            Asn1Tag tag = buffer.peekTag();
            // The first component is accepted only when the next tag equals one of these three
            // values; any other tag counts as missing.
            if (tag.equals(0, 0, 12) || tag.equals(0, 0, 26) || tag.equals(0, 0, 30))
            {
                organization = new DisplayText();
                organization.decode(buffer, true, elemLength.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Labels[0]);
            }

            // The integer list is also required; if this tag test fails, decoding stops with an
            // exception naming Labels[1].
            if (context.matchElemTag(0, 32, 16, elemLength, false))
            {
                noticeNumbers = new NoticeReference_noticeNumbers();
                noticeNumbers.decode(buffer, true, elemLength.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Labels[1]);
            }

            // Leftover content carrying the list's tag again is reported as a sequence-order
            // error.
            if (!context.expired())
            {
                tag = buffer.peekTag();
                if (tag.equals(0, 32, 16))
                {
                    throw new Asn1SeqOrderException();
                }
            }
            // An explicit, indefinite-length value ends with an end-of-contents marker, which is
            // consumed here so the caller resumes after this value.
            if (@explicit && length == Asn1Type.INDEFINITE_LENGTH)
            {
                Asn1Type.matchTag(buffer, Asn1Tag.EOC);
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;

            // Components are written last first, the reverse of decode's reading order, and the
            // list encoder also walks its elements backwards, so swapping these calls changes the
            // bytes produced.
            if (noticeNumbers == null)
            {
                throw new Asn1MissingRequiredException(Labels[1]);
            }
            length += noticeNumbers.encode(buffer, true);

            if (organization == null)
            {
                throw new Asn1MissingRequiredException(Labels[0]);
            }
            length += organization.encode(buffer, true);

            // Only when explicit is true does the returned length include the outer tag and
            // length; before this it counts just the content.
            if (@explicit)
            {
                length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
            }
            return length;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            // Prints the name with Labels[2], each non-null component one level deeper, then a
            // closing brace at the original level.
            indent(_out, _level);
            _out.println(_varName + Labels[2]);
            if (organization != null)
            {
                organization.print(_out, Labels[0], _level + 1);
            }
            if (noticeNumbers != null)
            {
                noticeNumbers.print(_out, Labels[1], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }
    }

    [Serializable]
    public class NoticeReference_noticeNumbers : Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// encode and getLength need this array non-null, and encode needs every slot filled.
        /// </summary>
        public Asn1Integer[] elements;

        static NoticeReference_noticeNumbers()
        {
            Asn1Type.setKey(SecondaryBlob.TimestampKey);
        }

        public static void InitializeStaticState()
        {
        }

        public NoticeReference_noticeNumbers()
        {
            elements = null;
        }

        /// <summary>
        /// Creates numRecords empty slots, which must all be assigned before encode.
        /// </summary>
        public NoticeReference_noticeNumbers(int numRecords)
        {
            elements = new Asn1Integer[numRecords];
        }

        public NoticeReference_noticeNumbers(Asn1Integer[] elements_)
        {
            elements = elements_;
        }

        protected NoticeReference_noticeNumbers(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
            // A linked list gathers the integers because their count is unknown until the content
            // is used up.
            java.util.LinkedList items = new java.util.LinkedList();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);

            // Each integer is decoded with its own tag; empty content yields a zero-length array,
            // not null.
            while (!context.expired())
            {
                Asn1Integer item = new Asn1Integer();
                item.decode(buffer, true, 0);
                items.add(item);
            }

            elements = new Asn1Integer[items.size()];
            items.toArray(elements);
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;
            // Encodes from last element to first, summing byte counts; with three integers the
            // order is index 2, 1, 0.
            for (int index = elements.Length - 1; index >= 0; index--)
            {
                length += elements[index].encode(buffer, true);
            }
            if (@explicit)
            {
                length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
            }
            return length;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            if (elements != null)
            {
                for (int index = 0; index < elements.Length; index++)
                {
                    // Elements print at the caller's level with indexed names, so a name of x
                    // yields x[0], x[1] and so on; a null array prints nothing.
                    elements[index].print(_out, _varName + "[" + index + "]", _level);
                }
            }
        }

        /// <summary>
        /// Returns the number of elements, not an encoded byte length.
        /// </summary>
        public override int getLength()
        {
            return elements.Length;
        }
    }
}
