namespace tr.gov.galrebex.renvevik.raldevia.api.infra.util
{
	/// <summary>A map from a key to the list of values put under it, in the order they were put.</summary>
	public class HashMultiMap : java.lang.Object
	{
		private readonly java.util.HashMap mMap = new java.util.HashMap();

		/// <summary>Adds the value to the key's list.</summary>
		public virtual void put(object aKey, object aValue)
		{
			java.util.List values = (java.util.List)mMap.get(aKey);
			if (values == null)
			{
				values = new java.util.ArrayList();
				mMap.put(aKey, values);
			}
			values.add(aValue);
		}

		/// <summary>The values put under the key, or null when none was.</summary>
		public virtual java.util.List get(object aKey)
		{
			return (java.util.List)mMap.get(aKey);
		}
	}
}
