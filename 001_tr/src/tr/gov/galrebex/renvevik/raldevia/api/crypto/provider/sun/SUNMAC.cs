/*
 * Wraps a javax.crypto.Mac from a named or default JCA provider behind the MAC interface. The
 * constructor looks up the Mac by the name SUNProviderUtil gives for the MACAlg. Then init sets
 * the key and an optional output length, process feeds data, and doFinal finishes the MAC, cutting
 * it short when a positive length was set. Java exceptions thrown by the Mac are wrapped as
 * CryptoException, using text from the static messages table, which the static constructor fills
 * by running Decode over fixed strings.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using CryptoException = tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException;
using MACAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.MACAlg;
using AlgorithmParams = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams;
using ParamsWithLength = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithLength;

using Exception = java.lang.Exception;
using StringBuilder = java.lang.StringBuilder;
using Provider = java.security.Provider;
using Key = java.security.Key;
using Mac = javax.crypto.Mac;
using SecretKeySpec = javax.crypto.spec.SecretKeySpec;

using MAC = tr.gov.galrebex.renvevik.raldevia.api.crypto.MAC;
using SUNProviderUtil = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNProviderUtil;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun
{
	public class SUNMAC : java.lang.Object, MAC
	{
		[Modifiers(Modifiers.Private)]
		private MACAlg algorithm;

		[Modifiers(Modifiers.Private)]
		private Mac mac;

		/// <summary>
		/// Requested output length in bytes; 0 or less means doFinal returns the full Mac result.
		/// Every init call sets it again.
		/// </summary>
		[Modifiers(Modifiers.Private)]
		private int macLength;

		/// <summary>
		/// Error texts by index: 0 when the Mac lookup fails, 1 when process or doFinal fails, 2
		/// when key init fails, 3 when the params have the wrong type.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static readonly string[] messages;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NoOp()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public SUNMAC(MACAlg aMACAlg) : this(aMACAlg, (Provider)null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public SUNMAC(MACAlg aMACAlg, Provider aProvider)
		{
			this.macLength = 0;
			this.algorithm = aMACAlg;
			try
			{
				if (aProvider != null)
				{
					this.mac = Mac.getInstance(SUNProviderUtil.getMACName(aMACAlg), aProvider);
				}
				else
				{
					this.mac = Mac.getInstance(SUNProviderUtil.getMACName(aMACAlg));
				}
			}
			catch (System.Exception exception)
			{
				// IKVM maps the caught .NET exception to java.lang.Exception. A null result means
				// it is not one (for instance a Java Error), so it is rethrown unwrapped rather
				// than as CryptoException.
				Exception cause = ByteCodeHelper.MapException<Exception>(exception, ByteCodeHelper.MapFlags.None);
				if (cause == null)
				{
					throw;
				}
				throw new CryptoException(new StringBuilder().append(SUNMAC.messages[0]).append(aMACAlg).toString(), cause);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual void init(Key aKey, AlgorithmParams aParams)
		{
			// Only ParamsWithLength is accepted. Null params are allowed and reset macLength to 0,
			// so a cut length from an earlier init does not carry over.
			if (aParams != null && !(aParams is ParamsWithLength))
			{
				throw new CryptoException(new StringBuilder().append(SUNMAC.messages[3]).append(java.lang.Object.instancehelper_getClass(aParams)).toString());
			}
			this.macLength = aParams != null ? ((ParamsWithLength)aParams).getLength() : 0;
			try
			{
				this.mac.init(aKey);
			}
			catch (System.Exception exception)
			{
				Exception cause = ByteCodeHelper.MapException<Exception>(exception, ByteCodeHelper.MapFlags.None);
				if (cause == null)
				{
					throw;
				}
				throw new CryptoException(SUNMAC.messages[2], cause);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual void init(byte[] aKey, AlgorithmParams aParams)
		{
			// The raw bytes become a SecretKeySpec named after the algorithm. They then go through
			// the Key overload, so the params check and the length reset happen in one place.
			this.init((Key)(new SecretKeySpec(aKey, this.algorithm.getName())), aParams);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual void process(byte[] aData)
		{
			try
			{
				this.mac.update(aData);
			}
			catch (System.Exception exception)
			{
				Exception cause = ByteCodeHelper.MapException<Exception>(exception, ByteCodeHelper.MapFlags.None);
				if (cause == null)
				{
					throw;
				}
				throw new CryptoException(SUNMAC.messages[1], cause);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual byte[] doFinal(byte[] aData)
		{
			try
			{
				byte[] result;
				// A null argument finishes using only the data already given to process.
				if (aData != null)
				{
					result = this.mac.doFinal(aData);
				}
				else
				{
					result = this.mac.doFinal();
				}
				if (this.macLength <= 0)
				{
					return result;
				}
				// Keeps the leading macLength bytes: a 32-byte result with macLength 16 returns
				// bytes 0 to 15.
				byte[] truncated = new byte[this.macLength];
				java.lang.System.arraycopy(result, 0, truncated, 0, this.macLength);
				return truncated;
			}
			catch (System.Exception exception)
			{
				Exception cause = ByteCodeHelper.MapException<Exception>(exception, ByteCodeHelper.MapFlags.None);
				if (cause == null)
				{
					throw;
				}
				throw new CryptoException(SUNMAC.messages[1], cause);
			}
		}

		public virtual MACAlg getMACAlgorithm()
		{
			return this.algorithm;
		}

		/// <summary>
		/// Reports the underlying Mac's full length, not the cut length set by init.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getMACSize()
		{
			return this.mac.getMacLength();
		}

		static SUNMAC()
		{
			SUNMAC.messages = new string[]
			{
				Decode("Kz(\u0010eau/\u0010eEZ\u0005D"),
				Decode("Mi4\u000B7(n6\0$|r(\u0003eEZ\u0005"),
				Decode("Kz(\u0010eau/\u0010eEZ\u0005"),
				Decode("Au0\u0005)a\u007Ff\u0005)ot4\r1`vf\u0014$zz+\u00011mijD pk#\u00071m\u007Ff4$zz+3,|s\n\u0001+oo.Hent3\n!(")
			};
		}

		/// <summary>
		/// XORs each char with one of five fixed masks, picked by its index modulo 5, then interns
		/// the result. Running it twice over a string gives back the input.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 8;
						break;
					case 1:
						mask = 27;
						break;
					case 2:
						mask = 70;
						break;
					case 3:
						mask = 100;
						break;
					default:
						mask = 69;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	}
}
