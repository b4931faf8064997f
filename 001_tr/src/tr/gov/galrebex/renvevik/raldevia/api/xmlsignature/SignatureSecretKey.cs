/*
 * Wraps a byte array supplied with an XMLSignature owner as a javax.crypto.SecretKey so it can be
 * passed where Java key objects are expected. All instances report one static algorithm name,
 * rebuilt once in the static constructor. The encoded bytes and owner are fixed at construction.
 * Destroy and serialization calls go to IKVM's default-method and serialization helpers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;
using IKVM.Attributes;
using javax.security.auth;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	[Implements(new string[] {
		"javax.crypto.SecretKey"})]
	[Serializable]
	internal class SignatureSecretKey : java.lang.Object, javax.crypto.SecretKey, java.security.Key, java.io.Serializable.__Interface, Destroyable, System.Runtime.Serialization.ISerializable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SignatureSecretKey(XMLSignature owner, byte[] encodedKey)
		{
			OwnerSignature = owner;
			EncodedKey = encodedKey;
		}
		
		public virtual string getAlgorithm()
		{
			return algorithm;
		}
		
		public virtual string getFormat()
		{
			// Null here means the key names no encoding format, as the Key contract allows.
			return null;
		}
		
		public virtual byte[] getEncoded()
		{
			// Hands back the stored array itself, not a copy, so a caller writing into it changes
			// this key's bytes.
			return EncodedKey;
		}
		
		[Modifiers(Modifiers.Final)]
		internal byte[] EncodedKey;
		[Modifiers(Modifiers.Final)]
		internal XMLSignature OwnerSignature;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string algorithm;
		
		static SignatureSecretKey()
		{
			char[] chars = "9fO$".ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				// The mask repeats every five characters, so index 0 and index 5 both XOR with
				// 113.
				switch (index % 5)
				{
				case 0:
					mask = 113;
					break;
				case 1:
					mask = 43;
					break;
				case 2:
					mask = 14;
					break;
				case 3:
					mask = 103;
					break;
				default:
					mask = 112;
					break;
				}
				// Each character is XORed in place with its mask; applying the same mask again
				// would give back the original character.
				chars[index] = (char)(chars[index] ^ mask);
			}
			// Interning makes this name share one string instance with any other interned copy of
			// the same text.
			algorithm = string.Intern(new string(chars));
		}

		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public virtual void destroy()
		{
			// Delegates to the interface's default implementation; this class keeps no destruction
			// state of its own.
			Destroyable.__DefaultMethods.destroy(this);
		}
		
		[HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
		public virtual bool isDestroyed()
		{
			return Destroyable.__DefaultMethods.isDestroyed(this);
		}
		
		[SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, info);
		}
		
		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			GetObjectData(info, context);
		}
		
		[HideFromJava]
		protected SignatureSecretKey(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
