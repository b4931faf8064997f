namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	/// <summary>Makes the Id attribute values of the elements a signature creates.</summary>
	public abstract class IdGenerator : java.lang.Object
	{
		/// <summary>A new id for an element of the given kind (the kind is used as prefix).</summary>
		public abstract string GenerateId(string aIdType);

		/// <summary>Tells the generator an id is in use (ids read from a parsed signature).</summary>
		public abstract void update(string id);
	}
}
