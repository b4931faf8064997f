namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find
{
	/// <summary>Base of the finders of the validation engine (certificates, trusted certificates, CRLs, OCSP answers), with the parameters the policy gives them.</summary>
	public abstract class Finder : java.lang.Object
	{
		protected internal ParameterList mParameters = new ParameterList();

		protected internal ValidationSystem mParentSystem;

		public virtual ParameterList getParameters()
		{
			return mParameters;
		}

		public virtual void setParameters(ParameterList aParameters)
		{
			mParameters = aParameters ?? new ParameterList();
		}

		public virtual ValidationSystem getParentSystem()
		{
			return mParentSystem;
		}

		public virtual void setParentSystem(ValidationSystem aParentSystem)
		{
			mParentSystem = aParentSystem;
		}
	}
}
