namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.match
{
	/// <summary>Base of the matchers that decide whether a found item (issuer certificate, CRL) belongs to a certificate.</summary>
	public abstract class Matcher : java.lang.Object
	{
		protected internal ParameterList mParameters = new ParameterList();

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
	}
}
