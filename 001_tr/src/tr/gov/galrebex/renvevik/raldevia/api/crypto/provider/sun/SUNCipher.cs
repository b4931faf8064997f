/*
 * Adapts a javax.crypto.Cipher to the library's Cipher type. The constructor turns the CipherAlg
 * into a transformation name (a PBE name for a PBEAlg, a transform name otherwise) and gets an
 * instance from the given provider or from the default lookup. Callers then call an init overload,
 * pass data through process, and end with doFinal. reset uses the finalized flag to close any
 * operation still open with a doFinal before reuse. Java-side failures are wrapped in
 * CryptoException with a message from the static z table, which the static constructor fills by
 * unmasking stored strings.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using IKVM.Runtime;


namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun
{
	public class SUNCipher : tr.gov.galrebex.renvevik.raldevia.api.crypto.Cipher
	{
		[MethodImpl(MethodImplOptions.NoInlining)][SpecialName]
		public static void EmptyStub()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public SUNCipher(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg aCipherAlg, java.security.Provider aProvider, bool aEncryptor) : base()
		{
			this.alg = aCipherAlg;
			this.encryptor = aEncryptor;
			string name = null;
			try
			{
				if (aCipherAlg is tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.PBEAlg)
				{
					name = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNProviderUtil.getPBEName((tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.PBEAlg)this.alg);
				}
				else
				{
					name = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNProviderUtil.getTransformName(this.alg);
				}
				if (aProvider != null)
				{
					this.cipher = javax.crypto.Cipher.getInstance(name, aProvider);
					// With a provider, its instance is kept unless SUNWrapper.useFallback is set.
					// In that case it is replaced by the default lookup that follows, which is
					// also the only lookup when the provider is null.
					if (!tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNWrapper.useFallback)
					{
						return;
					}
				}
				this.cipher = javax.crypto.Cipher.getInstance(name);
			}
			catch (global::System.Exception backing_value)
			{
				java.lang.Exception innerEx = ByteCodeHelper.MapException<java.lang.Exception>(backing_value, ByteCodeHelper.MapFlags.None);
				// When MapException returns null, the caught exception is rethrown unchanged
				// instead of being wrapped.
				if (innerEx == null)
				{
					throw;
				}
				// name is still null if the name lookup itself threw, and StringBuilder.append
				// then adds the text null to the message.
				string loc = new java.lang.StringBuilder().append(tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNCipher.z[0]).append(name).toString();
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(loc, innerEx);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getBlockSize()
		{
			return this.cipher.getBlockSize();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public override void init(java.security.Key aKey, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams aParams)
		{
			java.security.Key key = aKey;
			javax.crypto.spec.IvParameterSpec spec = null;
			if (aParams is tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithIV)
			{
				byte[] array = ((tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithIV)aParams).getIV();
				// A ParamsWithIV without an IV gets an all-zero IV as long as the block size, so a
				// 16-byte block gives 16 zero bytes. For any other params spec stays null and the
				// cipher is initialised without a parameter spec.
				spec = ((array == null) ? new javax.crypto.spec.IvParameterSpec(new byte[this.getBlockSize()]) : new javax.crypto.spec.IvParameterSpec(array));
			}
			try
			{
				// A PBEKey is rebuilt as a SecretKeySpec from its encoded bytes, named by the
				// cipher name of alg.
				if (key is javax.crypto.interfaces.PBEKey)
				{
					key = new javax.crypto.spec.SecretKeySpec(key.getEncoded(), tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNProviderUtil.getCipherName(this.alg));
				}
				if (this.encryptor)
				{
					// 1 and 2 are the javax.crypto.Cipher ENCRYPT_MODE and DECRYPT_MODE values,
					// chosen by the encryptor flag set in the constructor.
					int opmode = 1;
					this.cipher.init(opmode, key, spec);
					return;
				}
				int opmode2 = 2;
				this.cipher.init(opmode2, key, spec);
			}
			catch (global::System.Exception backing_value)
			{
				java.lang.Exception innerEx = ByteCodeHelper.MapException<java.lang.Exception>(backing_value, ByteCodeHelper.MapFlags.None);
				if (innerEx == null)
				{
					throw;
				}
				string loc = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNCipher.z[4];
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(loc, innerEx);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public override void init(byte[] aKey, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams aParams)
		{
			try
			{
				// Raw key bytes are wrapped under the cipher name and passed to the Key overload,
				// so IV handling and mode choice stay in one place.
				javax.crypto.spec.SecretKeySpec key = new javax.crypto.spec.SecretKeySpec(aKey, tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNProviderUtil.getCipherName(this.alg));
				this.init(key, aParams);
			}
			catch (global::System.Exception backing_value)
			{
				java.lang.Exception innerEx = ByteCodeHelper.MapException<java.lang.Exception>(backing_value, ByteCodeHelper.MapFlags.None);
				if (innerEx == null)
				{
					throw;
				}
				string loc = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNCipher.z[2];
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(loc, innerEx);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public override void reset()
		{
			try
			{
				// An operation that has not been closed by a successful doFinal is closed here,
				// and its output is discarded. The flag is then cleared so the next reset does the
				// same.
				if (!this.finalized)
				{
					this.cipher.doFinal();
				}
				this.finalized = false;
			}
			catch (global::System.Exception backing_value)
			{
				java.lang.Exception innerEx = ByteCodeHelper.MapException<java.lang.Exception>(backing_value, ByteCodeHelper.MapFlags.None);
				if (innerEx == null)
				{
					throw;
				}
				string loc = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNCipher.z[1];
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(loc, innerEx);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public override byte[] process(byte[] aData)
		{
			// Cipher.update can return null when a block cipher has too little input for a whole
			// block. This call changes neither the finalized flag nor the exception type.
			return this.cipher.update(aData);
		}
		public override bool isEncryptor()
		{
			return this.encryptor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public override byte[] doFinal(byte[] aData)
		{
			try
			{
				byte[] result = this.cipher.doFinal(aData);
				// The flag is set only after doFinal succeeds, so a failed doFinal still leaves
				// reset to close the operation.
				this.finalized = true;
				return result;
			}
			catch (global::System.Exception backing_value)
			{
				java.lang.Exception innerEx = ByteCodeHelper.MapException<java.lang.Exception>(backing_value, ByteCodeHelper.MapFlags.None);
				if (innerEx == null)
				{
					throw;
				}
				string loc = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNCipher.z[3];
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(loc, innerEx);
			}
		}
		public override tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg getCipherAlgorithm()
		{
			return this.alg;
		}

		private javax.crypto.Cipher cipher;

		private tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg alg;

		private bool encryptor;

		/// <summary>
		/// Shared by doFinal and reset; it is true only between a successful doFinal and the next
		/// reset.
		/// </summary>
		private bool finalized;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] z;

		private static readonly int[] StringMask = new int[5] { 45, 28, 117, 49, 126 };

		/// <summary>
		/// Each character is XORed with StringMask[i % 5], so the sixth character uses the first
		/// mask entry again; the result is interned.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ StringMask[i % 5]);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs before any member is used and fills z: entry 0 is the constructor's message prefix,
		/// 1 is for reset, 2 for the byte-key init, 3 for doFinal, and 4 for the Key init.
		/// </summary>
		static SUNCipher()
		{
			string[] array = new string[5];
			array[0] = Unmask("");
			array[1] = Unmask("");
			array[2] = Unmask("");
			array[3] = Unmask("");
			array[4] = Unmask("dr\u001cE^Hn\u0007^\f");
			tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.SUNCipher.z = array;
		}
	}
}
