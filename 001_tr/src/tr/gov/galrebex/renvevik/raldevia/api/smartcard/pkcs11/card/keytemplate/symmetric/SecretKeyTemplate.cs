using System.Runtime.Serialization;
using IKVM.Attributes;
using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.symmetric
{
	/// <summary>A secret key object (class CKO_SECRET_KEY) under a label, optionally of a given length in bytes.</summary>
	[System.Serializable]
	public abstract class SecretKeyTemplate : KeyTemplate
	{
		public SecretKeyTemplate(string label) : base(label)
		{
			add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_CLASS, PKCS11Constants.__Fields.CKO_SECRET_KEY));
			add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_LABEL, (object)label));
		}

		public SecretKeyTemplate(string label, int keySize) : this(label)
		{
			add(new CK_ATTRIBUTE(0x161L, (long)keySize));
		}

		[HideFromJava]
		protected SecretKeyTemplate(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>The template as a key to keep: a token object.</summary>
		public virtual KeyTemplate getAsCreationTemplate()
		{
			return add(new CK_ATTRIBUTE(PKCS11Constants.__Fields.CKA_TOKEN, true));
		}

		/// <summary>The PKCS#11 mechanism that generates this kind of key.</summary>
		public abstract long getGenerationMechanism();
	}
}
