namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find
{
	using ItemSource = tr.gov.galrebex.renvevik.raldevia.api.common.util.ItemSource;

	/// <summary>
	/// Walks the items of a list of sources (ItemSource) one after the other: each call of nextIteration makes
	/// the next item current, moving to the next source (_nextSource) when one runs out.
	/// </summary>
	public abstract class ItemFinderIteration : java.lang.Object
	{
		protected internal java.util.List mSources = new java.util.ArrayList();

		protected internal ItemSource mCurrentSource;

		protected internal object mCurrentItem;

		/// <summary>Runs the static initialisation of the class.</summary>
		public static void InitializeCertificateFinder()
		{
		}

		protected internal abstract void _initSources(ValidationSystem aValidationSystem);

		/// <summary>Makes the next source current; false when there is none.</summary>
		protected internal abstract bool _nextSource(ValidationSystem aValidationSystem);

		/// <summary>Makes the next item current; false when every source is exhausted.</summary>
		public virtual bool nextIteration(ValidationSystem aValidationSystem)
		{
			while (true)
			{
				if (mCurrentSource != null)
				{
					object item = mCurrentSource.nextItem();
					if (item != null)
					{
						mCurrentItem = item;
						return true;
					}
					mCurrentSource.close();
				}
				if (!_nextSource(aValidationSystem))
				{
					mCurrentItem = null;
					return false;
				}
				mCurrentSource.open();
			}
		}

		public virtual object getCurrentItem()
		{
			return mCurrentItem;
		}
	}
}
