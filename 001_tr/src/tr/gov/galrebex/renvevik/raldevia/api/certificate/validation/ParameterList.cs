namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	/// <summary>
	/// The parameters of one policy class (name to value, as read from the policy file's parameter elements).
	/// Values are strings from the file; a caller may also hold other objects in the map.
	/// </summary>
	public class ParameterList : java.lang.Object
	{
		private readonly java.util.Map mParameters;

		public ParameterList()
			: this(new java.util.HashMap())
		{
		}

		public ParameterList(java.util.Map aParameters)
		{
			mParameters = aParameters ?? new java.util.HashMap();
		}

		/// <summary>The value held under the name, or null.</summary>
		public virtual object getParameter(string aName)
		{
			return mParameters.get(aName);
		}

		/// <summary>The value as text, or null when there is none.</summary>
		public virtual string getParameterAsString(string aName)
		{
			object value = mParameters.get(aName);
			return value == null ? null : java.lang.Object.instancehelper_toString(value);
		}

		/// <summary>True only for a value that reads "true" (any case), or a Boolean true.</summary>
		public virtual bool getParameterBoolean(string aName)
		{
			object value = mParameters.get(aName);
			if (value == null)
			{
				return false;
			}
			if (value is java.lang.Boolean)
			{
				return ((java.lang.Boolean)value).booleanValue();
			}
			return java.lang.Boolean.parseBoolean(java.lang.Object.instancehelper_toString(value).Trim());
		}

		public virtual void addParameter(string aName, object aValue)
		{
			mParameters.put(aName, aValue);
		}

		public override string toString()
		{
			return java.lang.Object.instancehelper_toString(mParameters);
		}
	}
}
