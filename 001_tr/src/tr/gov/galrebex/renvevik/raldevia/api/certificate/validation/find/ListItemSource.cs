namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find
{
	using ItemSource = tr.gov.galrebex.renvevik.raldevia.api.common.util.ItemSource;

	/// <summary>The items of a list, in order (a null list gives none).</summary>
	public class ListItemSource : java.lang.Object, ItemSource
	{
		private readonly java.util.List mItems;
		private int mIndex;

		public ListItemSource(java.util.List aItems)
		{
			mItems = aItems;
		}

		public virtual object nextItem()
		{
			if (mItems == null || mIndex >= mItems.size())
			{
				return null;
			}
			return mItems.get(mIndex++);
		}

		public virtual bool close() { return true; }

		public virtual bool open() { return true; }

		public virtual bool reset()
		{
			mIndex = 0;
			return true;
		}

		public virtual bool atEnd()
		{
			return mItems == null || mIndex >= mItems.size();
		}
	}
}
