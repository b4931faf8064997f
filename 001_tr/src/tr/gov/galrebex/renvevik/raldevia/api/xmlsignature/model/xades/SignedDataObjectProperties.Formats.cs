namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	public partial class SignedDataObjectProperties
	{
		private readonly java.util.List mDataObjectFormats = new java.util.ArrayList();

		partial void parseDataObjectFormats(Context aContext)
		{
			foreach (org.w3c.dom.Element e in this.selectChildren(this.getNamespace(), "DataObjectFormat"))
			{
				this.mDataObjectFormats.add(new DataObjectFormat(e, aContext));
			}
		}

		public virtual void addDataObjectFormat(DataObjectFormat aFormat)
		{
			this.mDataObjectFormats.add(aFormat);
			((org.w3c.dom.Node)this.mElement).appendChild(aFormat.getElement());
			this.addLineBreak();
		}

		public virtual int getDataObjectFormatCount() { return this.mDataObjectFormats.size(); }
		public virtual DataObjectFormat getDataObjectFormat(int aIndex) { return (DataObjectFormat)this.mDataObjectFormats.get(aIndex); }
	}
}
