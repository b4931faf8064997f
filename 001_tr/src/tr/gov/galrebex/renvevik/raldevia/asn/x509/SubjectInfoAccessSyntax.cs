/*
 * Represents a SEQUENCE OF AccessDescription that must hold at least one element, read from and
 * written to BER buffers. decode reads elements until the given length runs out, gathers them in a
 * list, then copies them into the elements array. encode walks the array from last to first and
 * adds the SEQUENCE tag and length only after the contents, since they need the summed size. Both
 * decode and encode throw Asn1ConsVioException with the shared constrFailed message when there are
 * no elements. equals, hashCode and print all walk the same public elements array.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509 {
    // "SubjectInfoAccessSyntax ::= SEQUENCE SIZE (1..MAX) OF AccessDescription"

	[Serializable]
    public class SubjectInfoAccessSyntax : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Public and reassigned wholesale by decode, so callers may also fill or replace it
		/// directly; slots may be null.
		/// </summary>
		public AccessDescription[] elements;

		private static string constrFailed;

		/// <summary>
		/// Runs once, before the first use of the class, so constrFailed is ready before any encode
		/// or decode can throw.
		/// </summary>
		static SubjectInfoAccessSyntax() {
			constrFailed = RevealText("*DBnk!\\T-b*F@wf");
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		/// <summary>
		/// XORs each character with a mask chosen by its position modulo 5, cycling 79, 40, 39, 3,
		/// 14; for example, index 7 gives 7 % 5 = 2, so mask 39. The result is interned.
		/// </summary>
		private static string RevealText(string text) {
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++) {
				int mask;
				switch (i % 5) {
					case 0: mask = 79; break;
					case 1: mask = 40; break;
					case 2: mask = 39; break;
					case 3: mask = 3; break;
					default: mask = 14; break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		public static void InitStatics() {
		}

		// Constructors

		public SubjectInfoAccessSyntax() {
			 elements = null;
		}

		public SubjectInfoAccessSyntax (AccessDescription[] elements_) {
			 elements = elements_;
		}

		public SubjectInfoAccessSyntax (int numRecords) {
			 elements = new AccessDescription[numRecords];
		}

        public override int getLength() {
            // Counts array slots, including null ones, and needs elements to be non-null.
            return elements.Length;
   	    }


        public override bool equals(Object obj) {
   		    if (this == obj)
			    return true;
		    if (!(obj is SubjectInfoAccessSyntax))
			    return false;
   		    SubjectInfoAccessSyntax other_ = (SubjectInfoAccessSyntax)obj;
   		    // Two null arrays count as equal, but a null array never equals a non-null one.
   		    if (elements == null && other_.elements != null ||
      		    elements != null && other_.elements == null)
      		    return false;
   		    if (elements != null) {
      		    if (elements.Length != other_.elements.Length)
         		    return false;
      		    for (int i=0; i<elements.Length; i++) {
         		    if (elements[i] == null && other_.elements[i] != null ||
             		    elements[i] != null && other_.elements[i] == null)
             		    return false;
         		    if (elements[i] != null) {
            		    if (!elements[i].equals(other_.elements[i]))
               			    return false;
		         }
               }
   		    }
   		    return true;
        }


        public override int hashCode() {
   		    int _hashCode = 1;
   		    if (elements != null) {
      		    for (int i=0; i<elements.Length; i++) {
         		    if (elements[i] != null)
            		    _hashCode = 31*_hashCode + elements[i].hashCode();
      		    }
   		    }
    	    return _hashCode;
        }

        public override void decode(Asn1BerDecodeBuffer buffer,
                                    bool _explicit,
                                    int implicitLength)

        {
            System.Int32 len = implicitLength;

            if (_explicit) {
                // For explicit tagging, the length comes from the matched SEQUENCE header instead
                // of implicitLength.
                len = Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE);
            }
            java.util.LinkedList list = new java.util.LinkedList();
            Asn1BerDecodeContext subBuffer0 = new Asn1BerDecodeContext(buffer, len);

            while (!subBuffer0.expired()) {
                AccessDescription elem0 = new AccessDescription();
                // Each element carries its own tag, so it is decoded explicitly and the implicit
                // length argument is unused.
                elem0.decode(buffer, true, 0);

                list.add(elem0);
            }

            elements = new AccessDescription[list.size()];
            list.toArray(elements);

            // An empty sequence breaks the SIZE (1..MAX) rule, so it is rejected after decoding.
            if (elements.Length < 1) {
                throw new Asn1ConsVioException(constrFailed, elements.Length);
            }

        }


        public override System.Int32 encode(Asn1BerEncodeBuffer buffer,
                                            bool _explicit)

        {

			System.Int32 size = 0;

			if (elements.Length < 1) {
			    throw new Asn1ConsVioException(constrFailed, elements.Length);
			}
		    for (int i0=elements.Length-1; i0>=0; i0--) {
				System.Int32 totLen = 0;
				// Each element writes its own tag, and the returned byte counts add up to the
				// content length.
				totLen = elements[i0].encode(buffer, true);
				size += totLen;
	        }

            if (_explicit) {
				size += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, size);
            }

            return size;

        }


        public override void print (java.io.PrintStream _out, string _varName, int _level) {
            if (elements != null) {
                 for (int i0 = 0; i0 < elements.Length; i0++) {
                    string new_varName0 = _varName + "[" + i0 + "]";
					// Names each entry by its index, such as "x[0]", and keeps the same indent
					// level.
					elements[i0].print(_out,new_varName0,_level);
                 }
            }
        }
		
		
		
		//SERIALIZATION FUNCTIONS
		
		
		protected SubjectInfoAccessSyntax(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt) {
		}

    }
}
