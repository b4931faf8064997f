namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using CertificateFinder = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.CertificateFinder;

	/// <summary>The certificates the certificate finders give for a subject, asking each finder only when the previous one's results run out.</summary>
	public class FinderCertificateSource : ListItemSource
	{
		private readonly ECertificate mSubject;
		private readonly java.util.List mFinders;
		private int mFinderIndex;
		private ListItemSource mCurrent;

		public FinderCertificateSource(ECertificate aSubject, java.util.List aFinders)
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
				CertificateFinder finder = (CertificateFinder)mFinders.get(mFinderIndex++);
				mCurrent = new ListItemSource(finder.findCertificate(mSubject));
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
