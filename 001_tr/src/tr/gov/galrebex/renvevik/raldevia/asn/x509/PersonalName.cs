/*
 * Models an ASN.1 SET of up to four printable-string name parts and converts it to and from BER.
 * decode reads context-tagged elements in any order, rejects duplicates, unknown tags and
 * out-of-range sizes, and requires a surname. encode applies the same size rules and writes the
 * fields in reverse so that surname ends up first. init clears every field before each decode, and
 * hashCode and equals treat a null field as absent. A static constructor fills a message table,
 * used for error text and print labels, and passes a key to the runtime base type.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [System.Serializable]
    public class PersonalName : com.garlabex.asn1j.runtime.Asn1Type
    {
        
        /// <summary>
        /// Version stamp for serialization; changing it makes previously serialized instances
        /// incompatible with this class.
        /// </summary>
        private const long serialVersionUID = 55L;
        
        /// <summary>
        /// Required element, context tag [0], allowed 1 to 40 characters; decode and encode both
        /// fail when it is missing.
        /// </summary>
        public com.garlabex.asn1j.runtime.Asn1PrintableString surname;
        
        /// <summary>
        /// Optional element, context tag [1], allowed 1 to 16 characters when present.
        /// </summary>
        public com.garlabex.asn1j.runtime.Asn1PrintableString given_name;
        
        /// <summary>
        /// Optional element, context tag [2], allowed 1 to 5 characters when present.
        /// </summary>
        public com.garlabex.asn1j.runtime.Asn1PrintableString initials;
        
        /// <summary>
        /// Optional element, context tag [3], allowed 1 to 3 characters when present.
        /// </summary>
        public com.garlabex.asn1j.runtime.Asn1PrintableString generation_qualifier;
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] Messages;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void InitializeStatics()
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PersonalName()
        {
            // Starts the object with all four fields null, the same state decode begins from.
            this.init();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Seed 1, then each present field folds in as 31*d + hash, so with only a surname
            // whose hash is h the result is 31 + h. Null fields are skipped rather than counted as
            // zero, which keeps the value consistent with equals.
            int d = 1;
            if (this.surname != null)
            {
                d = ((31 * d) + this.surname.hashCode());
            }
            if (this.given_name != null)
            {
                d = ((31 * d) + this.given_name.hashCode());
            }
            if (this.initials != null)
            {
                d = ((31 * d) + this.initials.hashCode());
            }
            if (this.generation_qualifier != null)
            {
                d = ((31 * d) + this.generation_qualifier.hashCode());
            }
            return d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
                "com.garlabex.asn1j.runtime.Asn1Exception",
                "java.io.IOException"})]
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit tagging the outer tag is matched first and its length bounds the
            // content; otherwise the caller has already consumed the tag and supplies the length.
            int length = @explicit ? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azm) : implicitLength;
            // Clears fields left over from an earlier decode, so a field absent from this input
            // cannot keep an old value.
            this.init();
            // The context tracks how many bytes of the SET remain and which element tags have
            // already been seen.
            com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            com.garlabex.asn1j.runtime.Asn1Tag tag = new com.garlabex.asn1j.runtime.Asn1Tag();
            // SET elements can arrive in any order, so each pass reads one tag and dispatches on
            // it until the SET's length is used up.
            while (!context.expired())
            {
                buffer.mark(8);
                int elementLength = buffer.decodeTagAndLength(tag);
                // Class 128 is the BER context-specific class, with form 0 (primitive) and tag
                // number 0, which selects the surname.
                if (tag.equals(128, 0, 0))
                {
                    // A second element with the same tag is rejected instead of overwriting the
                    // first value.
                    if (context.hasDecoded(tag))
                    {
                        throw new com.garlabex.asn1j.runtime.Asn1SetDuplicateException(buffer, tag);
                    }
                    context.addTag(tag);
                    this.surname = new com.garlabex.asn1j.runtime.Asn1PrintableString();
                    // Implicit tagging: the tag is already read, so only the content of
                    // elementLength bytes is decoded.
                    this.surname.decode(buffer, false, elementLength);
                    // Enforces the 1 to 40 size range; a value of 41 characters throws a
                    // constraint violation that carries the actual length.
                    if (this.surname.getLength() < 1 || this.surname.getLength() > 40)
                    {
                        throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Messages[0], this.surname.getLength());
                    }
                }
                else if (tag.equals(128, 0, 1))
                {
                    if (context.hasDecoded(tag))
                    {
                        throw new com.garlabex.asn1j.runtime.Asn1SetDuplicateException(buffer, tag);
                    }
                    context.addTag(tag);
                    this.given_name = new com.garlabex.asn1j.runtime.Asn1PrintableString();
                    this.given_name.decode(buffer, false, elementLength);
                    if (this.given_name.getLength() < 1 || this.given_name.getLength() > 16)
                    {
                        throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Messages[1], this.given_name.getLength());
                    }
                }
                else if (tag.equals(128, 0, 2))
                {
                    if (context.hasDecoded(tag))
                    {
                        throw new com.garlabex.asn1j.runtime.Asn1SetDuplicateException(buffer, tag);
                    }
                    context.addTag(tag);
                    this.initials = new com.garlabex.asn1j.runtime.Asn1PrintableString();
                    this.initials.decode(buffer, false, elementLength);
                    if (this.initials.getLength() < 1 || this.initials.getLength() > 5)
                    {
                        throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Messages[4], this.initials.getLength());
                    }
                }
                else if (tag.equals(128, 0, 3))
                {
                    if (context.hasDecoded(tag))
                    {
                        throw new com.garlabex.asn1j.runtime.Asn1SetDuplicateException(buffer, tag);
                    }
                    context.addTag(tag);
                    this.generation_qualifier = new com.garlabex.asn1j.runtime.Asn1PrintableString();
                    this.generation_qualifier.decode(buffer, false, elementLength);
                    if (this.generation_qualifier.getLength() < 1 || this.generation_qualifier.getLength() > 3)
                    {
                        throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Messages[2], this.generation_qualifier.getLength());
                    }
                }
                else
                {
                    // Any tag outside [0] to [3] stops decoding with an error rather than being
                    // skipped.
                    throw new com.garlabex.asn1j.runtime.Asn1NotInSetException(buffer, tag);
                }
            }
            // Checked only after the loop, because surname may appear at any position in the SET.
            if (null == this.surname)
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
                "com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // Running total of bytes written, returned to the caller so an enclosing structure can
            // size its own length field.
            int e = 0;
            int n;
            // Each field's content is written before its tag and length header, which means the
            // buffer fills from the end; the fields therefore go in reverse tag order so the
            // finished output reads [0], [1], [2], [3].
            if (this.generation_qualifier != null)
            {
                if (this.generation_qualifier.getLength() < 1 || this.generation_qualifier.getLength() > 3)
                {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Messages[2], this.generation_qualifier.getLength());
                }
                n = this.generation_qualifier.encode(buffer, false);
                // Wraps the n content bytes with context tag [3]. For a 2-character value n
                // becomes 2 + 2 = 4, assuming a one-byte tag and a one-byte length.
                n += buffer.encodeTagAndLength(128, 0, 3, n);
                e += n;
            }
            if (this.initials != null)
            {
                if (this.initials.getLength() < 1 || this.initials.getLength() > 5)
                {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Messages[4], this.initials.getLength());
                }
                n = this.initials.encode(buffer, false);
                n += buffer.encodeTagAndLength(128, 0, 2, n);
                e += n;
            }
            if (this.given_name != null)
            {
                if (this.given_name.getLength() < 1 || this.given_name.getLength() > 16)
                {
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Messages[1], this.given_name.getLength());
                }
                n = this.given_name.encode(buffer, false);
                n += buffer.encodeTagAndLength(128, 0, 1, n);
                e += n;
            }
            // Optional fields are written before this check, but the exception still ends the call
            // and no length is returned.
            if (this.surname == null)
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Messages[3]);
            }
            if (this.surname.getLength() < 1 || this.surname.getLength() > 40)
            {
                throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Messages[0], this.surname.getLength());
            }
            n = this.surname.encode(buffer, false);
            n += buffer.encodeTagAndLength(128, 0, 0, n);
            e += n;
            // The outer SET header is added last because it must cover the total e of all elements
            // written so far.
            if (@explicit)
            {
                e += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azm, e);
            }
            return e;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            // Prints a header line, then each present field one level deeper, then a closing brace
            // at the original level.
            this.indent(_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(Messages[7]).toString());
            if (this.surname != null)
            {
                // The label comes from the message table, the same entry encode uses for a missing
                // surname.
                this.surname.print(_out, Messages[3], _level + 1);
            }
            if (this.given_name != null)
            {
                this.given_name.print(_out, Messages[8], _level + 1);
            }
            if (this.initials != null)
            {
                this.initials.print(_out, Messages[5], _level + 1);
            }
            if (this.generation_qualifier != null)
            {
                this.generation_qualifier.print(_out, Messages[6], _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }
        
        /// <summary>
        /// Virtual, so a subclass override also runs from the default constructor and at the start
        /// of decode.
        /// </summary>
        public virtual void init()
        {
            this.surname = null;
            this.given_name = null;
            this.initials = null;
            this.generation_qualifier = null;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PersonalName(com.garlabex.asn1j.runtime.Asn1PrintableString surname_, com.garlabex.asn1j.runtime.Asn1PrintableString given_name_, com.garlabex.asn1j.runtime.Asn1PrintableString initials_, com.garlabex.asn1j.runtime.Asn1PrintableString generation_qualifier_)
        {
            this.surname = surname_;
            this.given_name = given_name_;
            this.initials = initials_;
            this.generation_qualifier = generation_qualifier_;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PersonalName(com.garlabex.asn1j.runtime.Asn1PrintableString surname_)
        {
            this.surname = surname_;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PersonalName(string surname_, string given_name_, string initials_, string generation_qualifier_)
        {
            // Wraps each string unconditionally, so every field holds an object and encode will
            // size-check and write all four elements.
            this.surname = new com.garlabex.asn1j.runtime.Asn1PrintableString(surname_);
            this.given_name = new com.garlabex.asn1j.runtime.Asn1PrintableString(given_name_);
            this.initials = new com.garlabex.asn1j.runtime.Asn1PrintableString(initials_);
            this.generation_qualifier = new com.garlabex.asn1j.runtime.Asn1PrintableString(generation_qualifier_);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PersonalName(string surname_)
        {
            this.surname = new com.garlabex.asn1j.runtime.Asn1PrintableString(surname_);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            // Same reference is equal at once; the type test accepts subclasses of this class as
            // well.
            if (((object)this == obj))
            {
                return true;
            }
            if (!(obj is PersonalName))
            {
                return false;
            }
            PersonalName f = (PersonalName)obj;
            // Each field must be null on both sides or equal by the element's own equals; the
            // first mismatch returns false.
            if (this.surname == null)
            {
                if (f.surname != null)
                {
                    return false;
                }
            }
            else if (!this.surname.equals(f.surname))
            {
                return false;
            }
            if (this.given_name == null)
            {
                if (f.given_name != null)
                {
                    return false;
                }
            }
            else if (!this.given_name.equals(f.given_name))
            {
                return false;
            }
            if (this.initials == null)
            {
                if (f.initials != null)
                {
                    return false;
                }
            }
            else if (!this.initials.equals(f.initials))
            {
                return false;
            }
            if (this.generation_qualifier == null)
            {
                if (f.generation_qualifier != null)
                {
                    return false;
                }
            }
            else if (!this.generation_qualifier.equals(f.generation_qualifier))
            {
                return false;
            }
            return true;
        }
        
        static PersonalName()
        {
            // Each entry is built once at type load through Unscramble, so the later lookups cost
            // nothing extra.
            Messages = new string[] {
                Unscramble("_QTVE_=ZU[`B~CGC\\]EFA"),
                Unscramble("_QTVE_=ZU[`B~CGC\\]EFB"),
                Unscramble("_QTVE_=ZU[`B~CGC\\]EFC"),
                Unscramble("_GE\u0015 AW"),
                Unscramble("E\\^\u000F(M^DU&IF{\u001E/KF_Sh"),
                Unscramble("E\\^\u000F(M^D"),
                Unscramble("KWY\u001E3MF^\u0014/sCB\u001A-ET^\u001E3"),
                Unscramble("\u000CI"),
                Unscramble("K[A\u001E/s\\V\u0016$")
            };
            // Runs after Messages is filled, once per type load, handing the runtime base type a
            // key defined elsewhere.
            com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
        }
        
        /// <summary>
        /// XORs each character with a key that repeats every five positions (44, 50, 55, 123, 65);
        /// index 7 gives 7 % 5 = 2, so key 55. Applying it twice restores the input, and the result
        /// is interned so equal texts share one instance.
        /// </summary>
        private static string Unscramble(string text)
        {
            char[] chars = java.lang.String.instancehelper_toCharArray(text);
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                    case 0:
                        key = 44;
                        break;
                    case 1:
                        key = 50;
                        break;
                    case 2:
                        key = 55;
                        break;
                    case 3:
                        key = 123;
                        break;
                    default:
                        key = 65;
                        break;
                }
                chars[index] = (char)(chars[index] ^ key);
            }
            return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
        }
        
        /// <summary>
        /// Serialization constructor: restores state through the base type and does not call init.
        /// </summary>
        [IKVM.Attributes.HideFromJavaAttribute]
        protected PersonalName(System.Runtime.Serialization.SerializationInfo d, System.Runtime.Serialization.StreamingContext e) : 
                base(d, e)
        {
        }
    }
}
