/*
 * Removes a named entry from a directory connection through a JNDI unbind, reporting each failure
 * and returning false instead of throwing. The static constructor builds a small string table
 * once, and Main uses it to pick the connection argument and the entry name for one deletion.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory
{
	using java.lang;
	using javax.naming;
	using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;

	public class DeleteEntry : DirectoryBase
	{
		private static readonly string[] texts;

		static DeleteEntry()
		{
			texts = new string[]
			{
				DeleteEntry.Decode("\u001ADm3\">\u0007]3&>Dm5&\""),
				DeleteEntry.Decode("4R$>0?\u000Bv/i(Bk>5)Hl)=7Nw3.wH$)1)Cx(8?Fi.1(Sj382Ip x8\u001Am(x?D$;'\"F5>7fI|.")
			};
		}

		/// <summary>
		/// Each character is XORed with a key picked by its index modulo 5, so index 7 uses key 25.
		/// The result is interned.
		/// </summary>
		private static string Decode(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 91;
					break;
				case 1:
					key = 39;
					break;
				case 2:
					key = 25;
					break;
				case 3:
					key = 90;
					break;
				default:
					key = 84;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The empty body still forces the static constructor to run, which fills texts.
		/// </summary>
		public static void EnsureInitialized()
		{
		}

		public DeleteEntry(DirectoryInfo directoryInfo)
			: base(directoryInfo)
		{
		}

		/// <summary>
		/// Returns true only when unbind succeeds. The two specific naming exceptions must be
		/// caught before NamingException, their base type, or they would fall into its branch.
		/// </summary>
		public virtual bool deleteFromDirectory(string entryName)
		{
			bool result;
			try
			{
				((Context)this.mConnection).unbind(entryName);
				result = true;
			}
			catch (NameNotFoundException source)
			{
				IKVM.Runtime.ByteCodeHelper.MapException<NameNotFoundException>(source, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				this._hataBildir(source, GenelDil.orn);
				result = false;
			}
			catch (ContextNotEmptyException source2)
			{
				IKVM.Runtime.ByteCodeHelper.MapException<ContextNotEmptyException>(source2, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				this._hataBildir(source2, GenelDil.oro);
				result = false;
			}
			catch (NamingException source3)
			{
				IKVM.Runtime.ByteCodeHelper.MapException<NamingException>(source3, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				this._hataBildir(source3, GenelDil.orm);
				result = false;
			}
			catch (global::System.Exception ex)
			{
				// Only exceptions that map to NullPointerException are reported; any other is
				// rethrown unchanged.
				NullPointerException ex2 = IKVM.Runtime.ByteCodeHelper.MapException<NullPointerException>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				this._hataBildir(ex2, GenelDil.onq);
				result = false;
			}
			return result;
		}

		public static void Main(string[] args)
		{
			SampleInterface.InitializeModule();
			SampleInterface directoryInfo = new SampleInterface(DeleteEntry.texts[0]);
			DeleteEntry deleteEntry = new DeleteEntry(directoryInfo);
			deleteEntry.deleteFromDirectory(DeleteEntry.texts[1]);
		}
	}
}
