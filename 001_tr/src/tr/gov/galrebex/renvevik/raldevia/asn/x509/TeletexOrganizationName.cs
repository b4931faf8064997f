/*
 * Implements a T.61 (Teletex) string type that allows only lengths from 1 to 256, checked on both
 * decode and encode. The static constructor initializes the base type's statics, builds the
 * message text used in the constraint exception, and sets an encoding key.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class TeletexOrganizationName : Asn1T61String
	{
		private const long serialVersionUID = 55L;

		private static readonly string sizeConstraintText;

		public static void InitializeTypeState()
		{
		}

		public TeletexOrganizationName() : base()
		{
		}

		public TeletexOrganizationName(string value_) : base(value_)
		{
		}

		[Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			base.decode(buffer, @explicit, implicitLength);
			// The size is checked after the base decode has read the value, so an out-of-range
			// string from the buffer is loaded and then rejected.
			CheckSize();
		}

		[Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The size is checked before encoding so that nothing is written for an invalid value;
			// an empty string (length 0) throws here.
			CheckSize();
			return base.encode(buffer, @explicit);
		}

		private void CheckSize()
		{
			// Both bounds are inclusive, so lengths 1 and 256 pass and 257 fails.
			if (this.getLength() < 1 || this.getLength() > 256)
			{
				throw new Asn1ConsVioException(sizeConstraintText, this.getLength());
			}
		}

		static TeletexOrganizationName()
		{
			Asn1T61String.InitializeStatics();
			char[] chars = "G]u\u000F[N_u+\u0016\t".ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				// Each character is XOR-ed with a mask chosen by its index modulo 5, so the masks
				// repeat every five characters.
				switch (index % 5)
				{
				case 0:
					mask = 32;
					break;
				case 1:
					mask = 56;
					break;
				case 2:
					mask = 1;
					break;
				case 3:
					mask = 67;
					break;
				default:
					mask = 62;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			sizeConstraintText = string.Intern(new string(chars));
			Asn1Type.setKey(EncodingKeys.meq);
		}

		[HideFromJava]
		protected TeletexOrganizationName(SerializationInfo _, StreamingContext __)
			: base(_, __)
		{
		}
	}
}
