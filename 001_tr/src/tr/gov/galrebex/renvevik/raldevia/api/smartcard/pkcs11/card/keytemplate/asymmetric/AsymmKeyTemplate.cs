/*
 * Abstract key template that adds an algorithm parameter spec to a labelled KeyTemplate, storing
 * it at construction and returning it from getSpec; the Signature attributes record a type
 * parameter T bounded by AlgorithmParameterSpec.
 */
using System;
using ikvm.@internal;
using Object = java.lang.Object;
using AlgorithmParameterSpec = java.security.spec.AlgorithmParameterSpec;
using SignatureAttribute = IKVM.Attributes.SignatureAttribute;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate.asymmetric
{
	
	[System.Serializable]
	[Signature("<T::Ljava/security/spec/AlgorithmParameterSpec;>Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/pkcs11/card/keytemplate/KeyTemplate;")]
	public abstract class AsymmKeyTemplate:KeyTemplate
	{
		[Signature("TT;")]
		protected internal AlgorithmParameterSpec spec;
		
		[Signature("(Ljava/lang/String;TT;)V")]
		public AsymmKeyTemplate(string label, AlgorithmParameterSpec spec):base(label)
		{
			this.spec = spec;
		}
		/// <summary>
		/// Serialization constructor; it assigns nothing to spec itself.
		/// </summary>
		protected AsymmKeyTemplate(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
		[Signature("()TT;")]
		public virtual AlgorithmParameterSpec getSpec()
		{
			// Returns the stored reference as given, so null if constructed with null.
			return spec;
		}
	}
}
