using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>The content timestamps among the signed data object properties.</summary>
	public partial class SignedDataObjectProperties
	{
		private readonly java.util.List mAllDataObjectsTimeStamps = new java.util.ArrayList();
		private readonly java.util.List mIndividualDataObjectsTimeStamps = new java.util.ArrayList();

		partial void parseTimeStamps(Context aContext)
		{
			foreach (org.w3c.dom.Element e in this.selectChildren(this.getNamespace(), "AllDataObjectsTimeStamp"))
			{
				this.mAllDataObjectsTimeStamps.add(new AllDataObjectsTimeStamp(e, aContext));
			}
			foreach (org.w3c.dom.Element e in this.selectChildren(this.getNamespace(), "IndividualDataObjectsTimeStamp"))
			{
				this.mIndividualDataObjectsTimeStamps.add(new IndividualDataObjectsTimeStamp(e, aContext));
			}
		}

		public virtual int getAllDataObjectsTimeStampCount() { return this.mAllDataObjectsTimeStamps.size(); }

		public virtual AllDataObjectsTimeStamp getAllDataObjectsTimeStamp(int aIndex) { return (AllDataObjectsTimeStamp)this.mAllDataObjectsTimeStamps.get(aIndex); }

		public virtual int getIndividualDataObjectsTimeStampCount() { return this.mIndividualDataObjectsTimeStamps.size(); }

		public virtual IndividualDataObjectsTimeStamp getIndividualDataObjectsTimeStamp(int aIndex) { return (IndividualDataObjectsTimeStamp)this.mIndividualDataObjectsTimeStamps.get(aIndex); }
	}
}
