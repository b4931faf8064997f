using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider
{
	/// <summary>A timestamp attribute of a CMS signer: its token (signed-data), its TSTInfo and its kind.</summary>
	public class TimestampInfoImpl : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampInfo
	{
		private readonly tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType mType;

		private readonly ESignedData mSignedData;

		public TimestampInfoImpl(tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType aType, EAttribute aAttribute)
		{
			mType = aType;
			mSignedData = new ESignedData(new EContentInfo(aAttribute.getValue(0)).getContent());
		}

		public virtual ETSTInfo getTSTInfo()
		{
			return new ETSTInfo(mSignedData.getEncapsulatedContentInfo().getContent());
		}

		public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType getType()
		{
			return mType;
		}

		public virtual ESignedData getSignedData()
		{
			return mSignedData;
		}
	}
}
