namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using CRLFinder = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl.CRLFinder;

	/// <summary>The CRLs the CRL finders give for a certificate, asking each finder only when the previous one's results run out.</summary>
	public class FinderCRLSource : ListItemSource
	{
		private readonly ECertificate mSubject;
		private readonly java.util.List mFinders;
		private int mFinderIndex;
		private ListItemSource mCurrent;

		public FinderCRLSource(ECertificate aSubject, java.util.List aFinders)
			: base(null)
		{
			mSubject = aSubject;
			mFinders = aFinders;
		}

		public override object nextItem()
		{
			while (true)
			{
				if (mCurrent != null)
				{
					object item = mCurrent.nextItem();
					if (item != null)
					{
						return item;
					}
				}
				if (mFinders == null || mFinderIndex >= mFinders.size())
				{
					return null;
				}
				CRLFinder finder = (CRLFinder)mFinders.get(mFinderIndex++);
				mCurrent = new ListItemSource(finder.findCRL(mSubject));
			}
		}

		public override bool reset()
		{
			mFinderIndex = 0;
			mCurrent = null;
			return true;
		}

		public override bool atEnd()
		{
			return (mCurrent == null || mCurrent.atEnd()) && (mFinders == null || mFinderIndex >= mFinders.size());
		}
	}
}
