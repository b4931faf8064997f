/*
 * Holds a sequence of CommitmentRule values and converts it to and from BER through the asn1j
 * runtime. decode reads elements until the length taken from the outer tag, or the caller's
 * implicit length, is used up, gathering them in a list before copying them to the array. encode
 * writes the elements and then, when explicit, their tag and length. print hands each element a
 * name built from the variable name and its index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies {
    [Serializable]
    public class CommitmentRules : Asn1Type {
       private const long serialVersionUID = 55L;

       public CommitmentRule[] elements;

       [MethodImpl(MethodImplOptions.NoInlining)]
       public CommitmentRules() {
          this.elements = null;
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       public CommitmentRules(int numRecords) {
          this.elements = new CommitmentRule[numRecords];
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       public CommitmentRules(CommitmentRule[] elements_) {
          this.elements = elements_;
       }

       public override int getLength() {
          // Throws when elements is null, as it is after the parameterless constructor until
          // decode runs.
          return this.elements.Length;
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       [ThrowsAttribute(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
       public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
          // In explicit mode the Asn1Tag.azl tag is matched and its length is read; otherwise the
          // caller supplies the content length.
          int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;

          java.util.LinkedList list = new java.util.LinkedList();
          Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);

          // Each element decodes its own tag; the loop stops once the context's length is
          // consumed.
          while(!context.expired()) {
             CommitmentRule element = new CommitmentRule();
             element.decode(buffer, true, 0);
             list.add(element);
          }

          this.elements = new CommitmentRule[list.size()];
          list.toArray(this.elements);
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       [ThrowsAttribute(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception"})]
       public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
          int length = 0;

          // Elements go last to first and the header comes after the content, so the buffer fills
          // from its end; with three elements, index 2 is encoded first.
          for(int index = this.elements.Length - 1; index >= 0; index--) {
             int elementLength = this.elements[index].encode(buffer, true);
             length += elementLength;
          }

          if(@explicit) {
             // The header covers the summed element lengths, and the returned total includes it.
             length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
          }

          return length;
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       public override void print(java.io.PrintStream _out, string _varName, int _level) {
          // A null array prints nothing.
          if(this.elements != null) {
             for(int index = 0; index < this.elements.Length; index++) {
                string elementName = new java.lang.StringBuilder().append(_varName).append("[").append(index).append("]").toString();
                this.elements[index].print(_out, elementName, _level);
             }
          }
       }

       [MethodImpl(MethodImplOptions.NoInlining)]
       [HideFromJava]
       protected CommitmentRules(SerializationInfo info, StreamingContext context) : base(info, context) {
       }

       static CommitmentRules() {
          Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
       }
    }
}
