// Stand-in for the ASN.1 runtime's TwoIntegerSequence (a part of its licence record, LicenseRecord.Details):
// a SEQUENCE of two INTEGERs, decoded only, as LicenseRecord decodes it. Compiled so that the record types build;
// no licence is made or accepted through it.
namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class TwoIntegerSequence : Asn1Type
	{
		public Asn1Integer first;

		public Asn1Integer second;

		public TwoIntegerSequence()
		{
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			int length = explicitTagging ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			first = null;
			second = null;
			if (!context.matchElemTag(0, 0, 2, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			first = new Asn1Integer();
			first.decode(buffer, true, elemLength.value);
			if (!context.matchElemTag(0, 0, 2, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			second = new Asn1Integer();
			second.decode(buffer, true, elemLength.value);
			if (explicitTagging && length == -9999)
			{
				matchTag(buffer, Asn1Tag.azk);
			}
		}

		protected TwoIntegerSequence(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
