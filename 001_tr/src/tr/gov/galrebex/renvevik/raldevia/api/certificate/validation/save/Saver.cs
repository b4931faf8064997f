namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.save
{
	/// <summary>Base of the savers that keep what the validation found (certificates, CRLs, OCSP answers), with the parameters the policy gives them.</summary>
	public abstract class Saver : java.lang.Object
	{
		protected internal ParameterList mParameters = new ParameterList();

		protected internal ValidationSystem mParentSystem;

		/// <summary>The logger the savers write their failures to.</summary>
		protected internal static readonly org.slf4j.Logger LOGGER = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<Saver>.Value);

		/// <summary>Runs the static initialisation of the class.</summary>
		public static void InitializeStatics()
		{
		}

		public virtual void setParameters(ParameterList aParameters)
		{
			mParameters = aParameters ?? new ParameterList();
		}

		public virtual ParameterList getParameters()
		{
			return mParameters;
		}

		public virtual void setParentSystem(ValidationSystem aParentSystem)
		{
			mParentSystem = aParentSystem;
		}
	}
}
