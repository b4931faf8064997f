namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	public partial class PKCS11Ops : java.lang.Object, IPKCS11Ops
	{
		/// <summary>Runs the class setup; subclasses and templates call it before first use.</summary>
		public static void RunClassInit()
		{
		}

		/// <summary>The unsigned big-endian magnitude of a number, as PKCS#11 keeps big integers.</summary>
		protected internal static byte[] toByteArray(java.math.BigInteger aValue)
		{
			byte[] bytes = aValue.toByteArray();
			if (bytes.Length > 1 && bytes[0] == 0)
			{
				byte[] trimmed = new byte[bytes.Length - 1];
				global::System.Array.Copy(bytes, 1, trimmed, 0, trimmed.Length);
				return trimmed;
			}
			return bytes;
		}
	}
}
