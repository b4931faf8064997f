/*
 * Holds a sequence of SafeBag values and converts it to and from BER. decode reads the SEQUENCE
 * tag when explicit, then decodes SafeBags until the content length is used up, gathering them in
 * a list before copying them into the array. encode writes the elements from last to first, then
 * adds the SEQUENCE header. print labels each element by its index.
 */
#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	[global::System.Serializable]
	public class SafeContents : global::com.garlabex.asn1j.runtime.Asn1Type {
		private const long serialVersionUID = 55L;

		public global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.SafeBag[] elements;
		/// <summary>
		/// Leaves elements null; getLength and encode read elements.Length, so elements must be
		/// assigned before either is called.
		/// </summary>
		public SafeContents() {
			this.elements = null;
		}

		/// <summary>
		/// Creates numRecords empty slots; encode calls encode on every element, so each slot must
		/// be filled first.
		/// </summary>
		public SafeContents(int numRecords) {
			this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.SafeBag[numRecords];
		}

		public SafeContents(global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.SafeBag[] elements_) {
			this.elements = elements_;
		}

		public override int getLength() {
			return this.elements.Length;
		}

		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
			bool explicit_ = @explicit;
			{
				    int implicitLength_ = 0;
				    if ((explicit_ == true)) {
						// matchTag consumes the SEQUENCE tag and returns the content length that
						// bounds the loop below.
						implicitLength_ = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE);
				    }
				    else {
						implicitLength_ = implicitLength;
				    }
				    java.util.LinkedList buff = new java.util.LinkedList();

				    global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, implicitLength_);

				    int octIndex = 0;
				    global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.SafeBag val_ = null;
				    // Each pass decodes one tagged SafeBag. The loop stops once the context
				    // reports its length consumed, so empty content gives a zero-length array.
				    do {
						if (context.expired() == true) {
						    break;
						}
						val_ = new global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.SafeBag();
						val_.decode(buffer, true, octIndex);
						buff.add((object)val_);
					} while (true);
						// The list size fixes the array length; for example, three decoded bags
						// give elements of length 3, kept in decode order.
						this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.SafeBag[buff.size()];
						buff.toArray((object[])this.elements);
						if ((explicit_ == true)) {
						// A length of -9999 means an EOC tag is matched after the contents.
						if (implicitLength_ == -9999) {
						    global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.EOC);
						}
				    }
			}
		}

		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
			bool explicit_ = @explicit;
			int encodedLength = 0;
			{
				// Contents are encoded before the header, so the content length is known when the
				// SEQUENCE tag and length are written.
				for (int tempIndex = this.elements.Length - 1;((tempIndex >= 0));--tempIndex) {
				    int totalElementLength = this.elements[tempIndex].encode(buffer, true);
				    encodedLength = encodedLength + totalElementLength;
				}
				if ((explicit_ == true)) {
				    // Adds the header bytes to the count; for example, 40 content bytes plus a
				    // 1-byte tag and 1-byte length return 42.
				    encodedLength = encodedLength + buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, encodedLength);
				}
				return encodedLength;
			}
		}

		public override void print(global::java.io.PrintStream _out, string _varName, int _level) {
			int idx = 0;
			if ((this.elements != null)) {
				{
				    // Labels take the form name[0], name[1]; when elements is null, nothing is
				    // printed.
				    while (idx < this.elements.Length) {
						global::java.lang.StringBuilder label_ = new java.lang.StringBuilder().append(_varName).append("[").append(idx).append("]");

						this.elements[idx].print(_out, label_.ToString(), _level);
				
						++idx;
					}
				}
			}
		}

		/// <summary>
		/// Passes the byte array to Asn1Type.setKey once, before any instance is used.
		/// </summary>
		static SafeContents() {
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.Pkcs12ByteData.Bytes);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected SafeContents(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) {
		}

	}

}
