/*
 * Models a two-way BER choice: the active alternative is either a GeneralNames value under
 * constructed context tag [0] or a RelativeDistinguishedName under constructed context tag [1].
 * Callers pick the alternative with a setter or the two-argument constructor, which store it
 * through setElement under choice ID 1 or 2. decode picks the alternative from the incoming tag
 * instead. encode, print and getElemName branch on the stored choiceID, so the ID and the
 * element's runtime type must agree or the cast in encode fails.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [System.Serializable]
    public class DistributionPointName : Asn1Choice
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Choice IDs, matching the values passed to setElement and switched on in encode and
        /// getElemName.
        /// </summary>
        public const byte _FULLNAME = 1;
        public const byte _NAMERELATIVETOCRLISSUER = 2;

        /// <summary>
        /// Filled once by the static constructor; indexes 0 to 2 are element names for getElemName,
        /// and index 3 is the text print writes after the variable name.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] Strings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeType()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DistributionPointName()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void set_fullName(GeneralNames value)
        {
            this.setElement(1, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void set_nameRelativeToCRLIssuer(
          RelativeDistinguishedName value)
        {
            this.setElement(2, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
        public override void decode(
          Asn1BerDecodeBuffer buffer,
          bool @explicit,
          int implicitLength)
        {
            // The tag is compared with both alternatives, where 128 is the context-specific class
            // and 32 the constructed form, so tag number 0 selects fullName and 1 selects
            // nameRelativeToCRLIssuer.
            Asn1Tag taggedType = new Asn1Tag();
            buffer.mark(8);
            int length = buffer.decodeTagAndLength(taggedType);
            // Sampled after the tag and length are read, so the later difference counts only the
            // content bytes.
            int byteCount1 = buffer.getByteCount();
            if (taggedType.equals((short)128, (short)32, 0))
            {
                GeneralNames value = new GeneralNames();
                // Decoded with explicit false and the length just read, because the context tag
                // stands in place of the alternative's own tag.
                value.decode(buffer, false, length);
                this.setElement(1, value);
            }
            else if (taggedType.equals((short)128, (short)32, 1))
            {
                RelativeDistinguishedName value1 = new RelativeDistinguishedName();
                value1.decode(buffer, false, length);
                this.setElement(2, value1);
            }
            else
            {
                throw new Asn1InvalidChoiceOptionException(buffer, taggedType);
            }
            // Example: a length of 20 with 20 bytes consumed passes, while 18 consumed throws; a
            // length of -9999 skips the check.
            int consumed = buffer.getByteCount() - byteCount1;
            if (length != -9999 && length != consumed)
                throw new Asn1InvalidLengthException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // Contents are encoded first and then the tag and length covering them, so each branch
            // adds the header size to the content size; for example, 30 content bytes plus a
            // 2-byte header return 32.
            int totalLength = 0;
            switch (this.choiceID)
            {
                case 1:
                    GeneralNames element1 = (GeneralNames)this.getElement();
                    int length1 = element1.encode(buffer, false);
                    length1 += buffer.encodeTagAndLength((short)128, (short)32, 0, length1);
                    totalLength += length1;
                    break;
                case 2:
                    RelativeDistinguishedName element2 = (RelativeDistinguishedName)this.getElement();
                    int length2 = element2.encode(buffer, false);
                    length2 += buffer.encodeTagAndLength((short)128, (short)32, 1, length2);
                    totalLength += length2;
                    break;
                default:
                    // Reached when no alternative is set or the ID is neither 1 nor 2.
                    throw new Asn1InvalidChoiceOptionException();
            }
            return totalLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(
          PrintStream _out,
          string _varName,
          int _level)
        {
            // Prints the variable name and suffix, then the element one level deeper under its
            // alternative's name, then a closing brace; an empty choice prints only the two outer
            // lines.
            this.indent(_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(DistributionPointName.Strings[3]).toString());
            if (this.element != null)
                this.element.print(_out, this.getElemName(), _level + 1);
            this.indent(_out, _level);
            _out.println("}");
        }

        public override string getElemName()
        {
            switch (this.choiceID)
            {
                case 1:
                    return DistributionPointName.Strings[2];
                case 2:
                    return DistributionPointName.Strings[0];
                default:
                    return DistributionPointName.Strings[1];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DistributionPointName(byte choiceId_, Asn1Type element_)
        {
            // The byte ID is narrowed to sbyte for setElement, which leaves IDs 1 and 2 unchanged.
            this.setElement((sbyte)choiceId_, element_);
        }

        static DistributionPointName()
        {
            // Runs once before first use, so Strings is ready for print and getElemName; it also
            // registers a key with Asn1Type.
            string[] strings = new string[4];
            strings[0] = DecodeString("ኧُ簥絕䔬ࠠᜢ൚Ⴠ༢⌌८\u0A4E୥ᘊ栈ע俈爂ⱼ㐶淘\u07FEౘㄊ");
            strings[1] = DecodeString("\uE004୨ऺ㰦礆ا眾㸾洘ޠಢႬŜ岼缮翠㹄Ԗ㸬欚ܞ猰潾\u0A42垠繲ྠโ̼℀");
            strings[2] = DecodeString("\u0014*9tX\u001320");
            strings[3] = DecodeString("R$");
            Strings = strings;
            Asn1Type.setKey(EncodingKeys2.KeyHolder);
        }

        private static string DecodeString(string text)
        {
            // Each character is XORed with one of five fixed keys chosen by its position modulo 5,
            // so the sixth character reuses the first key; the result is interned.
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 114;
                        break;
                    case 1:
                        key = 95;
                        break;
                    case 2:
                        key = 85;
                        break;
                    case 3:
                        key = 24;
                        break;
                    default:
                        key = 22;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        [HideFromJava]
        protected DistributionPointName(SerializationInfo f, StreamingContext g)
          : base(f, g)
        {
        }
    }
}
