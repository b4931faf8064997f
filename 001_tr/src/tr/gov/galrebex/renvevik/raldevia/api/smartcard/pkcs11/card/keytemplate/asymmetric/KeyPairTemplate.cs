/*
 * Holds a matched pair of asymmetric key templates, one for the public half and one for the
 * private half, set once by the constructor and read back through two getters. For .NET
 * serialization, GetObjectData and the protected constructor both hand the whole object to
 * ikvm.internal.Serialization, which writes or reads its fields through the SerializationInfo.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Security;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric
{
	[Implements(new String[] {
		"java.io.Serializable"})]
	[Signature("<Public:Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/card/keytemplate/asymmetric/AsymmKeyTemplate;Private:Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/card/keytemplate/asymmetric/AsymmKeyTemplate;>Ljava/lang/Object;Ljava/io/Serializable;")]
	[global::System.Serializable]
	public class KeyPairTemplate : java.lang.Object, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
	{
		// The Signature attributes type both fields by the parameters Public and Private, while
		// the declared field type is AsymmKeyTemplate.
		[Signature("TPublic;")]
		private global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.AsymmKeyTemplate publicKeyTemplate;
		
		[Signature("TPrivate;")]
		private global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.AsymmKeyTemplate privateKeyTemplate;
		
		// Stores both references as given, with no null check, so each getter returns the same
		// instance that was passed in, or null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(TPublic;TPrivate;)V")]
		public KeyPairTemplate(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.AsymmKeyTemplate publicKeyTemplate, global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.AsymmKeyTemplate privateKeyTemplate)
		{
			this.publicKeyTemplate = publicKeyTemplate;
			this.privateKeyTemplate = privateKeyTemplate;
		}
		
		[Signature("()TPublic;")]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.AsymmKeyTemplate getPublicKeyTemplate()
		{
			return this.publicKeyTemplate;
		}
		
		[Signature("()TPrivate;")]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.AsymmKeyTemplate getPrivateKeyTemplate()
		{
			return this.privateKeyTemplate;
		}
		
		[IKVM.Attributes.HideFromJavaAttribute]
		public static implicit operator global::java.io.Serializable(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric.KeyPairTemplate val)
		{
			// Lets a KeyPairTemplate be passed wherever java.io.Serializable is expected without
			// an explicit cast.
			return global::java.io.Serializable.Cast(val);
		}
		[SecurityCritical]
        [HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, info);
		}
		
		// The explicit interface method forwards to the protected virtual one, so a subclass can
		// override serialization in one place.
		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			this.GetObjectData(info, context);
		}
        // The runtime calls this during deserialization; the fields are filled by readObject
        // rather than by the public constructor.
        [HideFromJava]
        protected KeyPairTemplate(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
