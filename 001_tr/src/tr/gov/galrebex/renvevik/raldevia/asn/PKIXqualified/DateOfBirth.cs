/*
 * Wraps Asn1GeneralizedTime without adding checks. decode and encode pass straight to the base
 * class, so any time value the base accepts is accepted here.
 */
using System;
using System.Runtime.Serialization;

using IKVM.Attributes;

using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
	[Serializable]
	public class DateOfBirth : Asn1GeneralizedTime {
		private const long serialVersionUID = 55L;
		public DateOfBirth() : base(true) {}
		public DateOfBirth(string value) : base(value) {}
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
 {
			base.decode(buffer, @explicit, implicitLength);
        }
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			return base.encode(buffer, @explicit);
		}
		static DateOfBirth() {
			// The base type's statics are set up before setKey runs for this class.
			Asn1GeneralizedTime.EnsureInitialized();
			Asn1Type.setKey(ByteTable.Data);
		}
		[HideFromJava]
		protected DateOfBirth(SerializationInfo __p1, StreamingContext __p2) : base(__p1, __p2) {}
        public static void InitializeStatics() {
        }
    }
}
