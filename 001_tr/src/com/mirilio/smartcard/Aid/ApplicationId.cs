/*
 * Holds a smart card application identifier split into its first five bytes (rid) and the
 * remaining bytes (pix). Getters return fresh arrays, and equality and hashing depend only on the
 * byte content.
 */
#pragma warning disable 109


namespace com.mirilio.smartcard.Aid
{
	public sealed class ApplicationId : global::java.lang.Object
	{
		private byte[] rid;
		
		private byte[] pix;
		
		/// <summary>
		/// Placing rid before pix rebuilds the bytes passed to the constructor, in a new array.
		/// </summary>
		public byte[] GetBytes()
		{
			byte[] bytes = new byte[rid.Length + pix.Length];
			
			global::System.Array.Copy(rid, 0, bytes, 0, rid.Length);
			global::System.Array.Copy(pix, 0, bytes, rid.Length, pix.Length);
			
			return bytes;
		}
		
		/// <summary>
		/// Writes a single line made of the indent text, "AID: " and text built from GetBytes.
		/// </summary>
		public void PrintTo(global::java.io.PrintWriter pw, int i)
		{
			string indent = ap.a(i);
			string hex = ap.a(ap.d(this.GetBytes()), 0, false);
			
			pw.println(new global::java.lang.StringBuilder().append(indent).append("AID: ").append(hex).toString());

			ap.a(i + 3);
		}
		
		public ApplicationId(byte[] aid)
		{
			if (aid == null)
			{
				throw new global::java.lang.IllegalArgumentException("Argument \'aid\' cannot be null");
			}
			
			// Exactly five bytes is accepted and leaves pix empty. A 7-byte AID gives a 5-byte rid
			// and a 2-byte pix.
			if (aid.Length < 5)
			{
				throw new global::java.lang.IllegalArgumentException((new global::java.lang.StringBuilder()).append("AID length < 5. Length=").append(aid.Length).toString());
			}
			
			this.rid = new byte[5];
			
			global::System.Array.Copy(aid, 0, this.rid, 0, this.rid.Length);
			
			this.pix = new byte[aid.Length - this.rid.Length];
			
			global::System.Array.Copy(aid, this.rid.Length, this.pix, 0, this.pix.Length);
		}
		
		public byte[] GetRid()
		{
			byte[] bytes = new byte[rid.Length];
			
			global::System.Array.Copy(rid, 0, bytes, 0, rid.Length);
			
			return bytes;
		}
		
		public sealed override string toString()
		{
			global::java.io.StringWriter writer = new global::java.io.StringWriter();
			
			this.PrintTo(new global::java.io.PrintWriter(writer), 0);
			
			return writer.toString();
		}
		
		public sealed override bool equals(object obj)
		{
			if (!(obj is ApplicationId))
			{
				return false;
			}
			
			ApplicationId other = (ApplicationId) obj;
			
			if ((object) this == (object) other)
			{
				return true;
			}
			
			// Compares the full content, so two instances built from equal byte arrays are equal.
			if (global::java.util.Arrays.equals(this.GetBytes(), other.GetBytes()))
			{
				return true;
			}
			
			return false;
		}
		
		public sealed override int hashCode()
		{
			// Because rid is always five bytes, equal full content implies equal rid and pix,
			// which keeps this consistent with equals. The hash is 97 * (679 + hash(rid)) +
			// hash(pix).
			int hash = 679 + global::java.util.Arrays.hashCode(rid);
			
			return 97 * hash + global::java.util.Arrays.hashCode(pix);
		}
	}
}
