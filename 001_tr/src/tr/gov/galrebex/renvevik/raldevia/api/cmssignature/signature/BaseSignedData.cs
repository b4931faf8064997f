using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	/// <summary>A CMS signed-data (the content of a ContentInfo) that signers are read from and added to.</summary>
	public class BaseSignedData : java.lang.Object
	{
		private ESignedData mSignedData;

		/// <summary>Reads the signed-data carried by aContentInfo.</summary>
		public BaseSignedData(EContentInfo aContentInfo)
		{
			mSignedData = new ESignedData(aContentInfo.getContent());
		}

		public virtual ESignedData getSignedData()
		{
			return mSignedData;
		}
	}
}
