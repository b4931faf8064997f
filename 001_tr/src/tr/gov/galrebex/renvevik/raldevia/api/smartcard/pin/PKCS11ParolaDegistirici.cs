/*
 * Changes a card's PIN or PUK through a parameter holder that is stored by init. init must run
 * first, because pinDegistir and pukDegistir branch on the runtime type of mParametre. A
 * KartIslemPP routes the call to its SmartOp. An AkilliKartPP routes it to its SmartCard together
 * with a session ID. Any other type raises RALDEVIAException, with the holder's class name
 * appended to a fixed prefix. Card failures are rethrown wrapped in RALDEVIAException in both
 * known branches.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	public class PKCS11ParolaDegistirici : global::java.lang.Object, global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.KartParolaDegistirici
	{
		/// <summary>
		/// Assigned only by init and read by both change methods; it stays null until init is
		/// called.
		/// </summary>
		private global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.IParolaParametre mParametre;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string parameterTypeErrorPrefix;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual void pinDegistir(byte[] aYeniPin)
		{
			if (mParametre is global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.KartIslemPP)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.KartIslemPP lPP = (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.KartIslemPP)mParametre;
				try
				{
					lPP.getMKartIslem().changePassword(lPP.getMVarsayilanSifre(), global::java.lang.String.newhelper(aYeniPin));
				}
				catch (global::java.lang.Exception ex)
				{
					// Any exception from the card call is wrapped, so callers only need to handle
					// RALDEVIAException.
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(ex);
				}
			}
			else
			{
				if (mParametre is global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AkilliKartPP)
				{
					global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AkilliKartPP lPP = (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AkilliKartPP)mParametre;
					try
					{
						// Logs in with the stored current PIN before changing it, on the session
						// the holder supplies.
						lPP.getMAkilliKart().login(lPP.getMSessionID(), lPP.getMVarsayilanSifre());
					}
					catch (global::sun.security.pkcs11.wrapper.PKCS11Exception ex)
					{
						// A PKCS11Exception with error code 0x100 is swallowed, so the change
						// still goes ahead. Every other code is wrapped and rethrown, and the
						// change is skipped.
						if (ex.getErrorCode() != unchecked((long)(0x100)))
						{
							throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(ex);
						}
					}
					try
					{
						// logout runs only after changePassword returns normally. A
						// PKCS11Exception from either call is wrapped in RALDEVIAException.
						lPP.getMAkilliKart().changePassword(lPP.getMVarsayilanSifre(), global::java.lang.String.newhelper(aYeniPin), lPP.getMSessionID());
						lPP.getMAkilliKart().logout(lPP.getMSessionID());
					}
					catch (global::sun.security.pkcs11.wrapper.PKCS11Exception ex)
					{
						throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(ex);
					}
				}
				else
				{
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(new global::java.lang.StringBuilder().append(parameterTypeErrorPrefix).append(global::java.lang.Object.instancehelper_getClass(mParametre).getName()).toString());
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual void pukDegistir(byte[] aYeniPuk)
		{
			if (mParametre is global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.KartIslemPP)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.KartIslemPP lPP = (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.KartIslemPP)mParametre;
				try
				{
					// The stored PUK string becomes bytes through getBytes, which uses the default
					// charset, and is passed with the new PUK as given. Any java.lang.Exception
					// from the call is wrapped.
					lPP.getMKartIslem().changePuk(global::java.lang.String.instancehelper_getBytes(lPP.getMVarsayilanPuk()), aYeniPuk);
				}
				catch (global::java.lang.Exception ex)
				{
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(ex);
				}
			}
			else
			{
				if (mParametre is global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AkilliKartPP)
				{
					global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AkilliKartPP lPP = (global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AkilliKartPP)mParametre;
					try
					{
						// Unlike the PIN path, there is no login before this call. setSOPin
						// receives the old PUK bytes, the new PUK and the stored session ID, and
						// only PKCS11Exception is caught and wrapped.
						lPP.getMAkilliKart().setSOPin(global::java.lang.String.instancehelper_getBytes(lPP.getMVarsayilanPuk()), aYeniPuk, lPP.getMSessionID());
					}
					catch (global::sun.security.pkcs11.wrapper.PKCS11Exception ex)
					{
						throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(ex);
					}
				}
				else
				{
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(new global::java.lang.StringBuilder().append(parameterTypeErrorPrefix).append(global::java.lang.Object.instancehelper_getClass(mParametre).getName()).toString());
				}
			}
		}

		public virtual void init(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.IParolaParametre aParametre)
		{
			mParametre = aParametre;
		}

		/// <summary>
		/// XORs each char with the key char at position i % aKey.Length, so the key repeats along
		/// the input. With a 5-char key, the char at index 7 uses aKey[2]. XOR with the same key
		/// twice gives back the input. The result is interned.
		/// </summary>
		private static string decode(string aEncoded, char[] aKey)
		{
			char[] lChars = global::java.lang.String.instancehelper_toCharArray(aEncoded);
			for (int i = 0; i < lChars.Length; i++)
			{
				lChars[i] = (char)(lChars[i] ^ aKey[i % aKey.Length]);
			}
			return global::java.lang.String.instancehelper_intern(new string(lChars));
		}

		static PKCS11ParolaDegistirici()
		{
			// Runs once before the class is first used, so the prefix exists before either change
			// method can build its message.
			parameterTypeErrorPrefix = decode("\"a9y4\rh/c<\u0003}/cq\u0016e8b=\u0007$:l#\u0007i/y#\u0003", new char[] { (char)102, (char)4, (char)74, (char)13, (char)81 });
		}
	}
}
