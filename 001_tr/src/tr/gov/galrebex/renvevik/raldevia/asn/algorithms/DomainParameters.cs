/*
 * Maps a BER-encoded sequence of three required integers p, g and q, an optional integer j and an
 * optional nested ValidationParms sequence onto public fields. decode reads the elements in that
 * order, throws when a required one is missing, and rejects integer or sequence tags that show up
 * after the last element. encode writes the same fields from last to first and checks the required
 * ones on the way, and print dumps the set fields as an indented tree. The field values are the
 * only state, and decode clears them before it reads.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms {
    
    [System.Serializable()]
    public class DomainParameters : com.garlabex.asn1j.runtime.Asn1Type {
        
        private const long serialVersionUID = 55L;
        
        public com.garlabex.asn1j.runtime.Asn1Integer p;
        
        public com.garlabex.asn1j.runtime.Asn1Integer g;
        
        public com.garlabex.asn1j.runtime.Asn1Integer q;
        
        public com.garlabex.asn1j.runtime.Asn1Integer j;
        
        public ValidationParms validationParms;
        
        public static void InitializeStatics() {
        }
        
        /// <summary>
        /// Resets every field to null so that a reused instance keeps no optional values from an
        /// earlier decode. decode depends on this because it only assigns the optional fields when
        /// their tags are present.
        /// </summary>
        public virtual void init() {
            p = null;
            g = null;
            q = null;
            j = null;
            validationParms = null;
        }
        
        public DomainParameters() {
            init();
        }
        
        public DomainParameters(com.garlabex.asn1j.runtime.Asn1Integer p_, com.garlabex.asn1j.runtime.Asn1Integer g_, com.garlabex.asn1j.runtime.Asn1Integer q_, com.garlabex.asn1j.runtime.Asn1Integer j_, ValidationParms validationParms_) {
            p = p_;
            g = g_;
            q = q_;
            j = j_;
            validationParms = validationParms_;
        }
        
        /// <summary>
        /// Leaves j and validationParms at their default null, so encode and print will skip them.
        /// </summary>
        public DomainParameters(com.garlabex.asn1j.runtime.Asn1Integer p_, com.garlabex.asn1j.runtime.Asn1Integer g_, com.garlabex.asn1j.runtime.Asn1Integer q_) {
            p = p_;
            g = g_;
            q = q_;
        }
        
        public DomainParameters(long p_, long g_, long q_, long j_, ValidationParms validationParms_) {
            p = new com.garlabex.asn1j.runtime.Asn1Integer(p_);
            g = new com.garlabex.asn1j.runtime.Asn1Integer(g_);
            q = new com.garlabex.asn1j.runtime.Asn1Integer(q_);
            j = new com.garlabex.asn1j.runtime.Asn1Integer(j_);
            validationParms = validationParms_;
        }
        
        public DomainParameters(long p_, long g_, long q_) {
            p = new com.garlabex.asn1j.runtime.Asn1Integer(p_);
            g = new com.garlabex.asn1j.runtime.Asn1Integer(g_);
            q = new com.garlabex.asn1j.runtime.Asn1Integer(q_);
        }
        
        /// <summary>
        /// When explicit is true, the outer tag is matched and its length is used for the content.
        /// When it is false, the caller has already consumed the tag and supplies that length as
        /// implicitLength.
        /// </summary>
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            int implicitLength_ = @explicit ? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;
            this.init();
            com.garlabex.asn1j.runtime.Asn1BerDecodeContext berDecoderEnv = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, implicitLength_);
            // A single holder is reused to receive the content length of each matched element
            // before that element is decoded.
            com.garlabex.asn1j.runtime.IntHolder cb_0 = new com.garlabex.asn1j.runtime.IntHolder();
            // Tag class 0, form 0, number 2 is the universal primitive INTEGER tag. The three
            // required integers must appear in order, so if one of them is missing or out of
            // place, the matching fails and a missing-required exception names the field.
            if (berDecoderEnv.matchElemTag ((short)0, (short)0, 2, cb_0, false)) {
                p = new com.garlabex.asn1j.runtime.Asn1Integer();
                p.decode(buffer, true, cb_0.value);
            }
            else {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, "p");
            }
            if (berDecoderEnv.matchElemTag ((short)0, (short)0, 2, cb_0, false)) {
                g = new com.garlabex.asn1j.runtime.Asn1Integer();
                g.decode(buffer, true, cb_0.value);
            }
            else {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, "g");
            }
            if (berDecoderEnv.matchElemTag ((short)0, (short)0, 2, cb_0, false)) {
                q = new com.garlabex.asn1j.runtime.Asn1Integer();
                q.decode(buffer, true, cb_0.value);
            }
            else {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, "q");
            }
            if (berDecoderEnv.matchElemTag ((short)0, (short)0, 2, cb_0, false)) {
                j = new com.garlabex.asn1j.runtime.Asn1Integer();
                j.decode(buffer, true, cb_0.value);
            }
            // Form 32 with number 16 is a constructed universal SEQUENCE, which here is read as
            // the optional ValidationParms.
            if (berDecoderEnv.matchElemTag ((short)0, (short)32, 16, cb_0, false)) {
                validationParms = new ValidationParms();
                validationParms.decode(buffer, true, cb_0.value);
            }
            // If content is left over and the next tag is an integer or a sequence, an element
            // came out of order, for example a second j after validationParms, so an order
            // exception is thrown. Other leftover tags do not cause this exception here.
            if (!(berDecoderEnv.expired())) {
                com.garlabex.asn1j.runtime.Asn1Tag tlvByte = buffer.peekTag();
                if (((tlvByte.equals((short)0, (short)0, 2) || tlvByte.equals((short)0, (short)32, 16)))) {
                    throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }
        }
        
        /// <summary>
        /// Fields are encoded from validationParms back to p, and the tag and length come after the
        /// content. The output is therefore built from the end backward, and p ends up first in the
        /// encoded bytes. A null optional field adds nothing, and a null required field throws. For
        /// example, if p, g and q take 3 bytes each, the content is 9 bytes, and with a 2-byte tag
        /// and length header the method returns 11.
        /// </summary>
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
            int totalEncodedLen = 0;
            int dataLen;
            if ((validationParms != null)) {
                dataLen = validationParms.encode(buffer, true);
                totalEncodedLen = (totalEncodedLen + dataLen);
            }
            if ((j != null)) {
                dataLen = j.encode(buffer, true);
                totalEncodedLen = (totalEncodedLen + dataLen);
            }
            if ((q != null)) {
                dataLen = q.encode(buffer, true);
                totalEncodedLen = (totalEncodedLen + dataLen);
            }
            else {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException("q");
            }
            if ((g != null)) {
                dataLen = g.encode(buffer, true);
                totalEncodedLen = (totalEncodedLen + dataLen);
            }
            else {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException("g");
            }
            if ((p != null)) {
                dataLen = p.encode(buffer, true);
                totalEncodedLen = (totalEncodedLen + dataLen);
            }
            else {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException("p");
            }
            if (@explicit) {
                // The header length is added to the content length, so the returned count covers
                // the whole encoding.
                totalEncodedLen = (totalEncodedLen + buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, totalEncodedLen));
            }
            return totalEncodedLen;
        }
        
        /// <summary>
        /// Each set field is printed one level deeper than the enclosing braces, and null fields
        /// are left out.
        /// </summary>
        public override void print(java.io.PrintStream @out, string fieldName, int level) {
            indent(@out, level);
            @out.println(((fieldName + " ::= {")));
            if ((p != null)) {
                p.print(@out, "p", (level + 1));
            }
            if ((g != null)) {
                g.print(@out, "g", (level + 1));
            }
            if ((q != null)) {
                q.print(@out, "q", (level + 1));
            }
            if ((j != null)) {
                j.print(@out, "j", (level + 1));
            }
            if ((validationParms != null)) {
                validationParms.print(@out, "validationParms", (level + 1));
            }
            indent(@out, level);
            @out.println("}");
        }
        
        /// <summary>
        /// Passes the serialization data to the base type and adds no field handling of its own.
        /// </summary>
        protected DomainParameters(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// Runs once, before the type is first used, and registers AlgorithmKeys.a with the runtime
        /// through setKey.
        /// </summary>
        static DomainParameters() {
            com.garlabex.asn1j.runtime.Asn1Type.setKey(AlgorithmKeys.a);
        }
    }
}
