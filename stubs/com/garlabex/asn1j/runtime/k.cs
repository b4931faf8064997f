namespace com.garlabex.asn1j.runtime
{
	/// <summary>
	/// Stand-in for the ASN.1 runtime's string table <c>k</c> that CharacterStringXerHandler2 reads: the class is missing
	/// from the tree and its content is lost, so it holds no strings (plainest compiling form; nothing is decoded).
	/// </summary>
	internal static class k
	{
		internal static readonly string[] l = new string[4];

		internal static string m(int index)
		{
			return null;
		}
	}
}
