namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.util
{
	using ItemSource = tr.gov.galrebex.renvevik.raldevia.api.common.util.ItemSource;
	using ModelNesneYardimci = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.katman.ModelNesneYardimci;

	/// <summary>
	/// The rows of a query result as model objects, one per nextItem (null after the last); the helper of the
	/// model fills each object from its row. close closes the result and its statement.
	/// </summary>
	public class RsItemSource : java.lang.Object, ItemSource
	{
		private readonly java.sql.ResultSet mResultSet;
		private readonly ModelNesneYardimci mYardimci;
		private bool mAtEnd;

		public RsItemSource(java.sql.ResultSet aResultSet, ModelNesneYardimci aYardimci)
		{
			mResultSet = aResultSet;
			mYardimci = aYardimci;
		}

		public virtual object nextItem()
		{
			if (mAtEnd)
			{
				return null;
			}
			try
			{
				if (!mResultSet.next())
				{
					mAtEnd = true;
					return null;
				}
				return mYardimci.nesneyiDoldur(mResultSet);
			}
			catch (java.sql.SQLException ex)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(ex);
			}
		}

		/// <summary>The remaining items as a list; the source is closed afterwards.</summary>
		public virtual java.util.List toList()
		{
			java.util.ArrayList list = new java.util.ArrayList();
			for (object item = nextItem(); item != null; item = nextItem())
			{
				list.add(item);
			}
			close();
			return list;
		}

		public virtual bool close()
		{
			try
			{
				java.sql.Statement statement = mResultSet.getStatement();
				mResultSet.close();
				if (statement != null)
				{
					statement.close();
				}
				return true;
			}
			catch (java.sql.SQLException)
			{
				return false;
			}
		}

		public virtual bool open()
		{
			return !mAtEnd;
		}

		public virtual bool reset()
		{
			return false;
		}

		public virtual bool atEnd()
		{
			return mAtEnd;
		}
	}
}
