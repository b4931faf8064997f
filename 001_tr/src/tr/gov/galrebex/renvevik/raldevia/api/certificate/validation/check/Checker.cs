namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;

	/// <summary>
	/// Base of every check of the validation engine (certificate self, issuer and revocation checks, CRL and
	/// OCSP response checks). The check system hands each one its validation system and the parameters the
	/// policy gives it.
	/// </summary>
	[System.Serializable]
	public abstract class Checker : java.lang.Object
	{
		/// <summary>A flag the generated loops of some checkers toggle; it has no meaning of its own.</summary>
		public static bool c;

		[System.NonSerialized]
		protected internal ValidationSystem mParentSystem;

		protected internal ParameterList mCheckParams = new ParameterList();

		/// <summary>Runs the static initialisation of the class (subclasses call it from their static constructors).</summary>
		public static void InitializeStatics()
		{
		}

		public Checker()
		{
		}

		[HideFromJava]
		protected Checker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public virtual void setParentSystem(ValidationSystem aParentSystem)
		{
			mParentSystem = aParentSystem;
		}

		public virtual ValidationSystem getParentSystem()
		{
			return mParentSystem;
		}

		public virtual void setCheckParameters(ParameterList aParameters)
		{
			mCheckParams = aParameters ?? new ParameterList();
		}

		public virtual ParameterList getCheckParameters()
		{
			return mCheckParams;
		}

		/// <summary>The name of the check in reports (the class name unless a checker says otherwise).</summary>
		public virtual string getCheckText()
		{
			return GetType().Name;
		}

		public override string toString()
		{
			return getCheckText();
		}
	}
}
