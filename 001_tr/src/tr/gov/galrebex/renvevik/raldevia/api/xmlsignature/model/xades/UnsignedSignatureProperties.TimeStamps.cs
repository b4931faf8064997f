using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>The timestamps among the unsigned signature properties (XAdES-T, -X, -A) and the validation data of each.</summary>
	public partial class UnsignedSignatureProperties
	{
		/// <summary>Validation data by the timestamp it follows (XAdES 1.4.1 puts it right after that timestamp).</summary>
		private readonly java.util.Map mTimeStampValidationData = new java.util.HashMap();

		partial void parseTimeStamp(org.w3c.dom.Element aElement, Context aContext, ref UnsignedSignaturePropertyElement aProperty)
		{
			if (aProperty != null)
			{
				return;
			}
			switch (((org.w3c.dom.Node)aElement).getLocalName())
			{
				case "SignatureTimeStamp":
					aProperty = new SignatureTimeStamp(aElement, aContext);
					break;
				case "SigAndRefsTimeStamp":
					aProperty = new SigAndRefsTimeStamp(aElement, aContext);
					break;
				case "RefsOnlyTimeStamp":
					aProperty = new RefsOnlyTimeStamp(aElement, aContext);
					break;
				case "ArchiveTimeStamp":
					aProperty = new ArchiveTimeStamp(aElement, aContext);
					break;
				case "TimeStampValidationData":
					TimeStampValidationData data = new TimeStampValidationData(aElement, aContext);
					for (int i = this.mProperties.size() - 1; i >= 0; i--)
					{
						if (this.mProperties.get(i) is XAdESTimeStamp)
						{
							this.mTimeStampValidationData.put(this.mProperties.get(i), data);
							break;
						}
					}
					aProperty = data;
					break;
			}
		}

		private java.util.List all(System.Type aType)
		{
			java.util.List result = new java.util.ArrayList();
			for (int i = 0; i < this.mProperties.size(); i++)
			{
				object property = this.mProperties.get(i);
				if (aType.IsInstanceOfType(property))
				{
					result.add(property);
				}
			}
			return result;
		}

		public virtual int getSignatureTimeStampCount() { return this.all(typeof(SignatureTimeStamp)).size(); }
		public virtual SignatureTimeStamp getSignatureTimeStamp(int aIndex) { return (SignatureTimeStamp)this.all(typeof(SignatureTimeStamp)).get(aIndex); }
		public virtual java.util.List getSignatureTimeStamps() { return this.all(typeof(SignatureTimeStamp)); }
		public virtual void addSignatureTimeStamp(SignatureTimeStamp aTimeStamp) { this.addProperty(aTimeStamp); }

		public virtual int getSigAndRefsTimeStampCount() { return this.all(typeof(SigAndRefsTimeStamp)).size(); }
		public virtual SigAndRefsTimeStamp getSigAndRefsTimeStamp(int aIndex) { return (SigAndRefsTimeStamp)this.all(typeof(SigAndRefsTimeStamp)).get(aIndex); }
		public virtual void addSigAndRefsTimeStamp(SigAndRefsTimeStamp aTimeStamp) { this.addProperty(aTimeStamp); }

		public virtual int getRefsOnlyTimeStampCount() { return this.all(typeof(RefsOnlyTimeStamp)).size(); }
		public virtual RefsOnlyTimeStamp getRefsOnlyTimeStamp(int aIndex) { return (RefsOnlyTimeStamp)this.all(typeof(RefsOnlyTimeStamp)).get(aIndex); }
		public virtual void addRefsOnlyTimeStamp(RefsOnlyTimeStamp aTimeStamp) { this.addProperty(aTimeStamp); }

		public virtual int getArchiveTimeStampCount() { return this.all(typeof(ArchiveTimeStamp)).size(); }
		public virtual ArchiveTimeStamp getArchiveTimeStamp(int aIndex) { return (ArchiveTimeStamp)this.all(typeof(ArchiveTimeStamp)).get(aIndex); }
		public virtual void addArchiveTimeStamp(ArchiveTimeStamp aTimeStamp) { this.addProperty(aTimeStamp); }

		/// <summary>Adds xades141:TimeStampValidationData after the timestamp whose validation data it holds.</summary>
		public virtual void addTimeStampValidationData(TimeStampValidationData aData, XAdESTimeStamp aTimeStamp)
		{
			this.addProperty(aData);
			this.mTimeStampValidationData.put(aTimeStamp, aData);
		}

		/// <summary>Timestamp validation data by timestamp.</summary>
		public virtual java.util.Map getAllTimeStampValidationData() { return new java.util.HashMap(this.mTimeStampValidationData); }
	}
}
