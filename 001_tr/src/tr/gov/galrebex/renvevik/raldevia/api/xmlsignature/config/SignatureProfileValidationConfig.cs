using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	/// <summary>
	/// The validators run for one signature level: its own validator classes, plus (once the validation settings have
	/// resolved the chain) those of the level it inherits from.
	/// </summary>
	public class SignatureProfileValidationConfig : BaseConfigElement
	{
		private SignatureType mType;
		private SignatureType mInheritValidatorsFrom;
		private java.util.List mValidators;

		public SignatureProfileValidationConfig(SignatureType aType, SignatureType aInheritValidatorsFrom, java.util.List aValidators)
		{
			this.mType = aType;
			this.mInheritValidatorsFrom = aInheritValidatorsFrom;
			this.mValidators = aValidators ?? new java.util.ArrayList();
		}

		/// <summary>A level read from the validation settings of a configuration file.</summary>
		public SignatureProfileValidationConfig(org.w3c.dom.Element aElement) : base(aElement)
		{
			this.mValidators = new java.util.ArrayList();
		}

		public virtual SignatureType getType() { return this.mType; }

		public virtual SignatureType getInheritValidatorsFrom() { return this.mInheritValidatorsFrom; }

		[Signature("()Ljava/util/List<Ljava/lang/Class<+Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/validator/Validator;>;>;")]
		public virtual java.util.List getValidators() { return this.mValidators; }

		/// <summary>A new instance of each validator class, in list order.</summary>
		public virtual java.util.List createValidators()
		{
			java.util.List validators = new java.util.ArrayList();
			java.util.Iterator it = this.mValidators.iterator();
			while (it.hasNext())
			{
				validators.add(((java.lang.Class)it.next()).newInstance());
			}
			return validators;
		}
	}
}
