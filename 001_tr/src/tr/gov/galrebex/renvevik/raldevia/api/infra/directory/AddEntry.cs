/*
 * Collects directory attributes in memory and then creates a new directory entry from them through
 * the naming connection held by the base class. Callers add attributes with addAttribute, as one
 * name and value or as parallel arrays, and then call write with the new entry's name. A
 * successful write starts a fresh attribute set, while each kind of naming failure is reported
 * with its own message key and returns false. main runs one sample add using strings from the
 * decoded table.
 */
using java.lang;
using javax.naming;
using javax.naming.directory;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory
{
	public class AddEntry : tr.gov.galrebex.renvevik.raldevia.api.infra.directory.DirectoryBase
	{
		/// <summary>
		/// Attributes waiting for the next write; BasicAttributes(true) makes name lookups ignore
		/// case.
		/// </summary>
		protected internal Attributes mAttrs;

		private static readonly string[] Texts = new string[6]
		{
			Decode("ON\u0014J\t^M@ULCU\u0014Z\u0004H\u000CFK]_E[Z\u0001^O\\M\t@IGW\u001A\0O\u0014M\u0005^DHL\u000CHAYJ\u0005_TZW\u000CEN@DLO\u001D]LLHC\u0014_\u0013UA\u0005Z\u0003\u0011NLJ"),
			Decode("YSLL"),
			Decode("CBC[\u0003XcE_\u0013_"),
			Decode("IM[_RlAZG\u0001\u0002NLJ"),
			Decode("_ad\u007F\u0003OO\\P\u0014bAD["),
			Decode("ENZJ\u0001BCLj\u0019\\E")
		};

		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// Each char is XORed with a key picked by its index mod 5, so keys repeat every
				// five chars; index 7 gives 7 % 5 = 2, key 41.
				switch (i % 5)
				{
				case 0:
					key = 44;
					break;
				case 1:
					key = 32;
					break;
				case 2:
					key = 41;
					break;
				case 3:
					key = 62;
					break;
				default:
					key = 96;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		public virtual bool addAttribute(object aAttrAdi, object aAttrDegeri)
		{
			// An existing attribute gets the value appended as one more value; otherwise a new
			// attribute is stored under the normalized name.
			if (aAttrAdi is string && (aAttrDegeri is string || aAttrDegeri is byte[]))
			{
				Attribute val = mAttrs.get((string)aAttrAdi);
				if (val != null)
				{
					return val.add(aAttrDegeri);
				}
				mAttrs.put(normalizeAttrName((string)aAttrAdi), aAttrDegeri);
				return true;
			}
			if (aAttrAdi is string[] && aAttrDegeri is object[])
			{
				string[] names = (string[])aAttrAdi;
				object[] values = (object[])aAttrDegeri;
				// Lengths must match, else false with nothing added; a later failing pair stops
				// the loop but earlier pairs stay added.
				if (names.Length != values.Length)
				{
					return false;
				}
				for (int i = 0; i < names.Length; i++)
				{
					if (!addAttribute(names[i], values[i]))
					{
						return false;
					}
				}
			}
			// Argument types matching neither form fall through here and return true without
			// adding anything.
			return true;
		}

		public AddEntry(DirectoryInfo aBB)
			: base(aBB)
		{
			mAttrs = new BasicAttributes(true);
		}

		public virtual bool write(string aTKA)
		{
			try
			{
				mConnection.createSubcontext(aTKA, mAttrs);
			}
			catch (NameAlreadyBoundException ex)
			{
				_hataBildir(ex, GenelDil.okl);
				return false;
			}
			catch (InvalidAttributesException ex)
			{
				_hataBildir(ex, GenelDil.okn);
				return false;
			}
			catch (SchemaViolationException ex)
			{
				_hataBildir(ex, GenelDil.oqw);
				return false;
			}
			catch (InvalidAttributeValueException ex)
			{
				_hataBildir(ex, GenelDil.MessageKey053);
				return false;
			}
			catch (NameNotFoundException ex)
			{
				_hataBildir(ex, GenelDil.okk);
				return false;
			}
			catch (NamingException ex)
			{
				_hataBildir(ex, GenelDil.okm);
				return false;
			}
			catch (NullPointerException ex)
			{
				_hataBildir(ex, GenelDil.onq);
				return false;
			}
			// The set is reset only on success, so a failed write keeps the attributes for another
			// try.
			mAttrs = new BasicAttributes(true);
			return true;
		}

		protected internal virtual bool _kontrolluAttributeEkle(string aAttrAdi, object aAttrDegeri)
		{
			// An attribute that already exists is left unchanged and still counts as success.
			if (mAttrs.get(aAttrAdi) == null)
			{
				return addAttribute(aAttrAdi, aAttrDegeri);
			}
			return true;
		}

		public static void main(string[] args)
		{
			SampleInterface aBB = new SampleInterface();
			AddEntry addEntry = new AddEntry(aBB);
			string[] names = new string[3]
			{
				Texts[2],
				Texts[5],
				Texts[4]
			};
			object[] values = new object[3]
			{
				Texts[1],
				"4",
				Texts[3]
			};
			addEntry.addAttribute(names, values);
			addEntry.write(Texts[0]);
		}
	}
}
