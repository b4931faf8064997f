namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions
{
	/// <summary>Reads BER-TLV data objects such as the FCI/FCP templates that SELECT answers.</summary>
	public class TLVParser : java.lang.Object
	{
		/// <summary>
		/// The value of the first top-level object whose tag starts with the given byte, or null
		/// when none does (or the data is null). Multi-byte tags and lengths in 81/82 form are stepped over.
		/// </summary>
		public static byte[] getTagData(byte[] data, byte tag)
		{
			if (data == null)
				return null;
			int i = 0;
			while (i < data.Length)
			{
				byte first = data[i];
				if (first == 0x00 || first == 0xFF)
				{
					i++;
					continue;
				}
				int tagStart = i++;
				if ((first & 0x1F) == 0x1F)
				{
					while (i < data.Length && (data[i] & 0x80) != 0) i++;
					i++;
				}
				if (i >= data.Length)
					return null;
				int length = data[i++];
				if (length > 0x80)
				{
					int count = length & 0x7F;
					length = 0;
					for (int k = 0; k < count; k++)
					{
						if (i >= data.Length) return null;
						length = (length << 8) | data[i++];
					}
				}
				if (i + length > data.Length)
					return null;
				if (data[tagStart] == tag)
				{
					byte[] value = new byte[length];
					global::System.Array.Copy(data, i, value, 0, length);
					return value;
				}
				i += length;
			}
			return null;
		}
	}
}
