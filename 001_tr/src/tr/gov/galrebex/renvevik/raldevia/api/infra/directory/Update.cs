/*
 * Update gathers attribute changes for one directory entry and writes them to the server in a
 * single modifyAttributes call on the connection held by the base class. Callers queue changes
 * with guncellemeEkle, each becoming a ModificationItem in mDegisiklikler in call order, then call
 * dizindeGuncelle with the entry name. On success the queue is replaced with an empty one and true
 * is returned. On any naming or runtime error the error is reported through _hataBildir with a
 * message key, false is returned and the queued changes stay in place, so the same batch can be
 * sent again.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory
{
	public class Update : tr.gov.galrebex.renvevik.raldevia.api.infra.directory.DirectoryBase
	{
		/// <summary>
		/// Empty on purpose: calling it forces the static constructor, and so the base static
		/// setup, to run.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void TriggerStaticInit()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Update(tr.gov.galrebex.renvevik.raldevia.api.infra.directory.DirectoryInfo aBB) : base(aBB)

		{
			// Starts empty and is shared by both public methods; it grows with each guncellemeEkle
			// call until a successful dizindeGuncelle replaces it.
			this.mDegisiklikler = new global::java.util.Vector();
		}
		
		[global::IKVM.Attributes.Signature("Ljava/util/Vector<Ljavax/naming/directory/ModificationItem;>;")]
		protected internal global::java.util.Vector mDegisiklikler;
		/// <summary>
		/// The three codes are passed straight to ModificationItem, so they must keep the JNDI
		/// DirContext values (add 1, replace 2, remove 3).
		/// </summary>
		public const int DEGER_EKLE = 1;
		public const int DEGER_CIKAR = 3;
		public const int DEGER_TUMDENDEGISIR = 2;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void guncellemeEkle(int aYapilacakIs, string aAttrAdi, object aDeger)
		{
			// The name is passed through the base class's normalizeAttrName first; each call
			// carries one value, so several values for one attribute need several calls and become
			// several items.
			global::javax.naming.directory.BasicAttribute attr = new global::javax.naming.directory.BasicAttribute(this.normalizeAttrName(aAttrAdi), aDeger);
			{
				// Any other code is reported as a serious error and, if control comes back,
				// treated as add; for example 5 becomes 1 and the change is still queued.
				if (aYapilacakIs != 3 && aYapilacakIs != 1 && aYapilacakIs != 2)
				{
					this._hataBildirCiddi(global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oku);
					aYapilacakIs = 1;
				}
			}
			global::javax.naming.directory.ModificationItem degisiklik = new global::javax.naming.directory.ModificationItem(aYapilacakIs, (global::javax.naming.directory.Attribute)attr);
			this.mDegisiklikler.add((object)degisiklik);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool dizindeGuncelle(string aTKA)
		{
			// modifyAttributes takes an array, so the queue is copied into one in the same order;
			// an empty queue yields an empty array.
			int size = this.mDegisiklikler.size();
			global::javax.naming.directory.ModificationItem[] degisiklikler = new global::javax.naming.directory.ModificationItem[size];
			for (int i = 0; i < size; i++)
			{
				degisiklikler[i] = (global::javax.naming.directory.ModificationItem)(object)this.mDegisiklikler.@get(i);
			}
			try
			{
				// All queued changes go in one request, and the queue is not changed before this
				// call returns.
				this.mConnection.modifyAttributes(aTKA, degisiklikler);
			}
			catch (global::javax.naming.directory.AttributeInUseException caught)
			{
				global::javax.naming.directory.AttributeInUseException ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::javax.naming.directory.AttributeInUseException>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				this._hataBildir(ex, global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oky);
				return false;
			}
			catch (global::javax.naming.directory.NoSuchAttributeException caught)
			{
				global::javax.naming.directory.NoSuchAttributeException ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::javax.naming.directory.NoSuchAttributeException>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				this._hataBildir(ex, global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.okx);
				return false;
			}
			catch (global::javax.naming.NameNotFoundException caught)
			{
				global::javax.naming.NameNotFoundException ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::javax.naming.NameNotFoundException>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				// The entry name is passed as the message argument so the report shows which entry
				// was not found.
				this._hataBildir(ex, global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.okw, new object[] { aTKA });
				return false;
			}
			catch (global::javax.naming.NoPermissionException caught)
			{
				global::javax.naming.NoPermissionException ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::javax.naming.NoPermissionException>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				// The message argument is itself a localized string read from the shared resource
				// bundle msRB.
				this._hataBildir(ex, global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.MessageKey040, new object[] { DirectoryBase.msRB.getString(global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.okt) });
				return false;
			}
			catch (global::javax.naming.NamingException caught)
			{
				global::javax.naming.NamingException ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::javax.naming.NamingException>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				this._hataBildir(ex, global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.okv);
				return false;
			}
			catch (global::System.Exception caught)
			{
				// MapException turns the caught .NET exception into its Java form; a null pointer
				// error gets its own message key.
				global::java.lang.NullPointerException npe = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.NullPointerException>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (npe != null)
				{
					this._hataBildir(npe, global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.onq);
					return false;
				}
				global::java.lang.Exception ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				// An exception that has no java.lang.Exception form is rethrown unchanged rather
				// than reported.
				if (ex == null)
				{
					throw;
				}
				this._hataBildir(ex, global::tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.okv);
				return false;
			}
			// The queue is cleared only here, after the server accepted every change; a failed
			// call leaves it as it was.
			this.mDegisiklikler = new global::java.util.Vector();
			return true;
		}
		
		[global::IKVM.Attributes.HideFromJava]
		static Update()
		{
			// The base class statics are set up before any Update member can be used.
			global::tr.gov.galrebex.renvevik.raldevia.api.infra.directory.DirectoryBase.InitializeStatics();
		}
	}
}
