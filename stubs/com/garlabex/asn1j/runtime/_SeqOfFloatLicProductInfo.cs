// Stand-in for the ASN.1 runtime's _SeqOfFloatLicProductInfo (FloatLicInfo.products of its licence record):
// a SEQUENCE OF FloatLicProductInfo, decoded only, as FloatLicInfo decodes it. Compiled so that the record types
// build; no licence is made or accepted through it.
namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class _SeqOfFloatLicProductInfo : Asn1Type
	{
		public FloatLicProductInfo[] elements;

		public _SeqOfFloatLicProductInfo()
		{
			elements = null;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			int length = explicitTagging ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			java.util.LinkedList items = new java.util.LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			while (!context.expired())
			{
				FloatLicProductInfo element = new FloatLicProductInfo();
				element.decode(buffer, true, length);
				items.add(element);
			}
			elements = new FloatLicProductInfo[items.size()];
			items.toArray(elements);
			if (explicitTagging && length == -9999)
			{
				matchTag(buffer, Asn1Tag.azk);
			}
		}

		protected _SeqOfFloatLicProductInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
