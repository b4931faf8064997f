/*
 * Adds a user entry to a directory through the AddEntry base class. The static constructor decodes
 * a table of attribute names and values once. writeToDirectory picks an attribute set by matching
 * the directory type against that table, then passes a composed entry name to the base write.
 */
using System;
using java.lang;
using java.lang.reflect;
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory
{
	public class AddUser : AddEntry
	{
		private static readonly string[] Literals;

		static AddUser()
		{
			AddEntry.DoNothing();
			Literals = new string[]
			{
				Reveal("IK\u0015"),
				Reveal(""),
				Reveal("[H\u000EQ\u001D"),
				Reveal(""),
				Reveal("on.u }iSq\u0017EN\u0012Y\0\\U\u001DD\u001CZ"),
				Reveal(""),
				Reveal("LDAQ\0QFPT\u0010\u0015I\u0019D"),
				Reveal(""),
				Reveal(""),
				Reveal(""),
				Reveal(""),
				Reveal(""),
				Reveal("KI"),
				Reveal(""),
				Reveal("[f1q\u0010KH\t^\u0007fF\u0011U"),
				Reveal("XB\u000EC\u001CF"),
				Reveal("\\H\u000C"),
				Reveal("AI\u0019D<Z@,U\u0001[H\u0012"),
				Reveal(""),
				Reveal("]T\u0019B"),
				Reveal(""),
				Reveal("ON\nU\u001DfF\u0011U"),
				Reveal("kiA"),
				Reveal(""),
				Reveal("EF\u0015\\"),
				Reveal("[I")
			};
		}
		/// <summary>
		/// XORs each char with a key chosen by its position modulo 5, so index 7 uses 7 % 5 = 2,
		/// mask 124; the result is interned.
		/// </summary>
		private static string Reveal(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 40;
						break;
					case 1:
						mask = 39;
						break;
					case 2:
						mask = 124;
						break;
					case 3:
						mask = 48;
						break;
					default:
						mask = 115;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		public static void InitializeStatics()
		{
		}
		public AddUser(DirectoryInfo @static) : base(@static)
		{
		}
		/// <summary>
		/// Reports an error and returns false without writing, so callers must use writeToDirectory
		/// instead.
		/// </summary>
		public override bool write(string aTKA)
		{
			_hataBildirCiddi(GenelDil.MessageKey066);
			return false;
		}
		/// <summary>
		/// Compares mDizinTipi with Literals[9], [13] and [10]; any other type adds no attributes
		/// but still writes. In the third branch key Literals[23] gets four values. base.write is
		/// called directly because this.write is the failing override.
		/// </summary>
		public virtual bool writeToDirectory(string aTKA, string aCN, string aSN, string aEmail)
		{
			if (this.mDizinTipi.Equals(Literals[9]))
			{
				this._kontrolluAttributeEkle(Literals[23], Literals[19]);
				this._kontrolluAttributeEkle(Literals[12], aCN);
				this._kontrolluAttributeEkle(Literals[25], aSN);
				this._kontrolluAttributeEkle(Literals[11], "4");
				this._kontrolluAttributeEkle(Literals[14], aEmail);
				this._kontrolluAttributeEkle(Literals[24], aEmail);
			}
			else if (this.mDizinTipi.Equals(Literals[13]))
			{
				this._kontrolluAttributeEkle(Literals[12], aCN);
				this._kontrolluAttributeEkle(Literals[25], aSN);
				this._kontrolluAttributeEkle(Literals[23], Literals[18]);
				this._kontrolluAttributeEkle(Literals[21], aCN);
				this._kontrolluAttributeEkle(Literals[24], aEmail);
			}
			else if (this.mDizinTipi.Equals(Literals[10]))
			{
				this._kontrolluAttributeEkle(Literals[12], aCN);
				this._kontrolluAttributeEkle(Literals[25], aSN);
				this._kontrolluAttributeEkle(Literals[23], Literals[16]);
				this.addAttribute(Literals[23], Literals[15]);
				this.addAttribute(Literals[23], Literals[20]);
				this.addAttribute(Literals[23], Literals[17]);
				this._kontrolluAttributeEkle(Literals[24], aEmail);
			}
			return base.write(Literals[22] + aCN + "," + aTKA);
		}
		public static void main(string[] args)
		{
			// The type given is Literals[9], so writeToDirectory takes its first branch; prints
			// connection state, then the write result.
			AddUser addUser = new AddUser(new StaticDirectoryInfo(Literals[1], 389, Literals[9], Literals[4], Literals[5]));
			java.lang.System.@out.println(Literals[8] + java.lang.String.valueOf(addUser.isConnected()));
			java.lang.System.@out.println(Literals[7] + java.lang.String.valueOf(addUser.writeToDirectory(Literals[6], Literals[0], Literals[2], Literals[3])));
		}
	}
}
