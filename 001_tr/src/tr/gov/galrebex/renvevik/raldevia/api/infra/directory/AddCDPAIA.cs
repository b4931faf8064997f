/*
 * Adds directory entries holding a revocation list (writeCDP) or a certificate (writeAIA) through
 * the AddEntry base. Each method first queues attributes with _kontrolluAttributeEkle, then picks
 * extra attributes by mDizinTipi and calls base.write with the name z[4] + aCN + "," + aTKA. An
 * unmatched directory type reports a serious error and returns false, and the plain write override
 * always refuses.
 */
using System;
using System.Text;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.infra.directory;
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory
{
	public class AddCDPAIA : AddEntry
	{
		private static string[] z;

		public AddCDPAIA(DirectoryInfo aBB) : base(aBB)
		{
		}

		/// <summary>
		/// The common attributes are queued before the type check, so they are added even when
		/// mDizinTipi matches none of the three values and false is returned.
		/// </summary>
		public virtual bool writeCDP(string aTKA, string aCN, byte[] aCrl)
		{
			this._kontrolluAttributeEkle(AddCDPAIA.z[8], aCN);
			this._kontrolluAttributeEkle(AddCDPAIA.z[3], aCrl);
			this._kontrolluAttributeEkle(AddCDPAIA.z[6], AddCDPAIA.z[9]);
			if (this.mDizinTipi.Equals(AddCDPAIA.z[0]))
			{
				this._kontrolluAttributeEkle(AddCDPAIA.z[7], "4");
				return base.write(new StringBuilder().Append(AddCDPAIA.z[4]).Append(aCN).Append(",").Append(aTKA).ToString());
			}
			if (this.mDizinTipi.Equals(AddCDPAIA.z[10]))
			{
				return base.write(new StringBuilder().Append(AddCDPAIA.z[4]).Append(aCN).Append(",").Append(aTKA).ToString());
			}
			if (this.mDizinTipi.Equals(AddCDPAIA.z[11]))
			{
				return base.write(new StringBuilder().Append(AddCDPAIA.z[4]).Append(aCN).Append(",").Append(aTKA).ToString());
			}
			this._hataBildirCiddi(GenelDil.ono);
			return false;
		}

		/// <summary>
		/// Only the z[0] directory type is accepted; it also adds two attributes that each hold a
		/// single zero byte.
		/// </summary>
		public virtual bool writeAIA(string aTKA, string aCN, byte[] aCer)
		{
			this._kontrolluAttributeEkle(AddCDPAIA.z[8], aCN);
			this._kontrolluAttributeEkle(AddCDPAIA.z[2], aCer);
			if (this.mDizinTipi.Equals(AddCDPAIA.z[0]))
			{
				this._kontrolluAttributeEkle(AddCDPAIA.z[6], AddCDPAIA.z[1]);
				this._kontrolluAttributeEkle(AddCDPAIA.z[7], "4");
				this._kontrolluAttributeEkle(AddCDPAIA.z[5], new byte[] { 0 });
				this._kontrolluAttributeEkle(AddCDPAIA.z[3], new byte[] { 0 });
				return base.write(new StringBuilder().Append(AddCDPAIA.z[4]).Append(aCN).Append(",").Append(aTKA).ToString());
			}
			this._hataBildirCiddi(GenelDil.ono);
			return false;
		}

		public override bool write(string aTKA)
		{
			this._hataBildirCiddi(GenelDil.MessageKey066);
			return false;
		}

		/// <summary>
		/// Connects on port 3060, prints the connection state, writes a four-byte revocation entry
		/// and prints the resulting message.
		/// </summary>
		public static void main(string[] args)
		{
			StaticDirectoryInfo directoryInfo = new StaticDirectoryInfo(AddCDPAIA.z[15], 3060, AddCDPAIA.z[10], AddCDPAIA.z[13], AddCDPAIA.z[14]);
			AddCDPAIA addCDPAIA = new AddCDPAIA(directoryInfo);
			Console.WriteLine(new StringBuilder().Append(AddCDPAIA.z[12]).Append(addCDPAIA.isConnected()).ToString());
			Console.WriteLine(addCDPAIA.writeCDP(AddCDPAIA.z[17], AddCDPAIA.z[16], new byte[] { 1, 2, 3, 4 }));
			Console.WriteLine(addCDPAIA.getMessage());
		}
	}
}
