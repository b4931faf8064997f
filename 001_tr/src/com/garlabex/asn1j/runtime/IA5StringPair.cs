/*
 * Holds two required IA5 strings and decodes them from BER as two elements, the first with context
 * tag [0] and the second with [1]. decode reads the outer tag when tagging is explicit and clears
 * both fields. It then matches and decodes each element in turn, checking that each consumed
 * exactly its announced length, and rejects a repeated or reordered element that follows. The
 * element names used in missing-element errors are built once, in the static constructor, by
 * running Unmask twice over stored strings.
 */
using System;
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
    [Serializable]
    public class IA5StringPair : Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Length value that marks an indefinite-length encoding; when an element announces it, the
        /// consumed-byte check is skipped.
        /// </summary>
        private const int IndefiniteLength = -9999;
        private static readonly int[] OuterMask = { 116, 46, 52, 127, 19 };
        private static readonly int[] InnerMask = { 53, 94, 2, 89, 82 };
        public Asn1IA5String First;
        public Asn1IA5String Second;
        /// <summary>
        /// Names reported by Asn1MissingRequiredException, with index 0 for First and index 1 for
        /// Second.
        /// </summary>
        private static readonly string[] elementNames;

        public IA5StringPair()
        {
            ClearElements();
        }

        public IA5StringPair(Asn1IA5String first, Asn1IA5String second)
        {
            this.First = first;
            this.Second = second;
        }

        public IA5StringPair(string first, string second)
        {
            this.First = new Asn1IA5String(first);
            this.Second = new Asn1IA5String(second);
        }

        protected IA5StringPair(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        static IA5StringPair()
        {
            // Each name is XORed first with OuterMask and then with InnerMask, so each char ends
            // up XORed with both masks' entries at its index.
            elementNames = new string[]
            {
                Unmask(Unmask("4\u0003ST/ \u001DS", OuterMask), InnerMask),
                Unmask(Unmask("", OuterMask), InnerMask)
            };
        }

        private static string Unmask(string masked, int[] mask)
        {
            char[] chars = masked.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                // The mask repeats along the string: with a five-entry mask, index 6 uses mask[1].
                chars[index] = (char)(chars[index] ^ mask[index % mask.Length]);
            }
            return string.Intern(new string(chars));
        }

        public override void decode(Asn1BerDecodeBuffer asn1BerDecodeBuffer, bool explicitTagging, int implicitLength)
        {
            bool showDecodeOffset = false;
            // With explicit tagging, the outer tag is matched here and its length is returned;
            // otherwise the caller's length is used.
            int length = explicitTagging ? Asn1Type.matchTag(asn1BerDecodeBuffer, Asn1Tag.azl) : implicitLength;
            // If Second turns out to be missing, First stays set from this call when the exception
            // is thrown.
            ClearElements();
            Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(asn1BerDecodeBuffer, length);
            IntHolder intHolder = new IntHolder();

            // First must carry context tag [0]; without it, decoding stops with elementNames[0].
            bool matched = asn1BerDecodeContext.matchElemTag(128, 0, 0, intHolder, true);
            if (matched)
            {
                int byteCount = asn1BerDecodeBuffer.getByteCount();
                this.First = new Asn1IA5String();
                this.First.decode(asn1BerDecodeBuffer, false, intHolder.value);
                // Bytes this element read; for example, an announced length of 5 with 4 bytes
                // consumed throws, unless the length was indefinite.
                int consumed = asn1BerDecodeBuffer.getByteCount() - byteCount;
                if (consumed != intHolder.value && intHolder.value != IndefiniteLength)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            if (!matched || showDecodeOffset)
            {
                throw new Asn1MissingRequiredException(asn1BerDecodeBuffer, elementNames[0]);
            }

            // Second must follow as [1], under the same length check and required rule as First.
            matched = asn1BerDecodeContext.matchElemTag(128, 0, 1, intHolder, true);
            if (matched)
            {
                int byteCount = asn1BerDecodeBuffer.getByteCount();
                this.Second = new Asn1IA5String();
                this.Second.decode(asn1BerDecodeBuffer, false, intHolder.value);
                int consumed = asn1BerDecodeBuffer.getByteCount() - byteCount;
                if (consumed != intHolder.value && intHolder.value != IndefiniteLength)
                {
                    throw new Asn1InvalidLengthException();
                }
            }
            if (!matched || showDecodeOffset)
            {
                throw new Asn1MissingRequiredException(asn1BerDecodeBuffer, elementNames[1]);
            }

            // Leftover data that starts with [0] or [1] means an element was repeated or is out of
            // order.
            if (!asn1BerDecodeContext.expired())
            {
                Asn1Tag asn1Tag = asn1BerDecodeBuffer.peekTag();
                if (asn1Tag.equals(128, 0, 0) || asn1Tag.equals(128, 0, 1))
                {
                    throw new Asn1SeqOrderException();
                }
            }
            // For an indefinite outer length, one more tag, Asn1Tag.azk, is matched after the
            // elements.
            if (explicitTagging && length == IndefiniteLength)
            {
                Asn1Type.matchTag(asn1BerDecodeBuffer, Asn1Tag.azk);
            }
        }

        /// <summary>
        /// decode calls this before reading, so no earlier value survives a new decode.
        /// </summary>
        public virtual void ClearElements()
        {
            this.First = null;
            this.Second = null;
        }
    }
}
