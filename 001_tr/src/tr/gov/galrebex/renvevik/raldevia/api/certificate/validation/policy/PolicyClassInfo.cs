namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy
{
	/// <summary>One class named by the validation policy (a finder, matcher, saver or checker) with its parameters.</summary>
	public class PolicyClassInfo : java.lang.Object
	{
		private string mClassName;

		private ParameterList mParameters;

		public PolicyClassInfo(string aClassName, ParameterList aParameters)
		{
			mClassName = aClassName;
			mParameters = aParameters;
		}

		public virtual string getClassName()
		{
			return mClassName;
		}

		public virtual void setClassName(string aClassName)
		{
			mClassName = aClassName;
		}

		public virtual ParameterList getParameters()
		{
			return mParameters;
		}

		public virtual void setParameters(ParameterList aParameters)
		{
			mParameters = aParameters;
		}

		public override string toString()
		{
			return mClassName;
		}
	}
}
