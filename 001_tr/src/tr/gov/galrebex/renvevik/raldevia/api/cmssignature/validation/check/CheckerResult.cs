namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	/// <summary>
	/// What one checker found: its name and class, its status, its messages, the results of the
	/// checkers it ran itself, and an optional result object (e.g. a CertificateCheckerResultObject).
	/// </summary>
	[System.Serializable]
	public class CheckerResult : java.lang.Object, IValidationResult
	{
		/// <summary>Guard value the archive-timestamp checkers read on entry.</summary>
		public static int h;

		/// <summary>The status names some checkers use: UNKNOWN and WARNING are ocr.</summary>
		public static class Status
		{
			public static Types.CheckerResult_Status UNKNOWN { get { return Types.CheckerResult_Status.ocr; } }
			public static Types.CheckerResult_Status WARNING { get { return Types.CheckerResult_Status.ocr; } }
		}

		private string mCheckerName;
		private java.lang.Class mCheckerClass;
		private Types.CheckerResult_Status mResultStatus;
		private object mResultObject;
		[IKVM.Attributes.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/IValidationResult;>;")]
		private java.util.List mMessages = new java.util.ArrayList();
		[IKVM.Attributes.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/check/CheckerResult;>;")]
		private java.util.List mCheckerResults = new java.util.ArrayList();

		public virtual void setCheckerName(string aName, java.lang.Class aCheckerClass)
		{
			mCheckerName = aName;
			mCheckerClass = aCheckerClass;
		}

		public virtual void setCheckerName(string aName, System.Type aCheckerType)
		{
			setCheckerName(aName, (java.lang.Class)aCheckerType);
		}

		public virtual string getCheckerName() { return mCheckerName; }

		public virtual java.lang.Class getCheckerClass() { return mCheckerClass; }

		public virtual void setResultStatus(Types.CheckerResult_Status aStatus) { mResultStatus = aStatus; }

		public virtual Types.CheckerResult_Status getResultStatus() { return mResultStatus; }

		public virtual void setResultObject(object aObject) { mResultObject = aObject; }

		public virtual object getResultObject() { return mResultObject; }

		public virtual void addMessage(IValidationResult aMessage) { mMessages.add(aMessage); }

		public virtual java.util.List getMessages() { return mMessages; }

		public virtual void removeMessages() { mMessages.clear(); }

		public virtual void addCheckerResult(CheckerResult aResult) { mCheckerResults.add(aResult); }

		public virtual java.util.List getCheckerResults() { return mCheckerResults; }

		/// <summary>The messages of this result, one a line.</summary>
		public virtual string getCheckResult()
		{
			java.lang.StringBuilder sb = new java.lang.StringBuilder();
			java.util.Iterator it = mMessages.iterator();
			while (it.hasNext())
				sb.append(java.lang.String.valueOf(it.next())).append("\n");
			return sb.toString();
		}

		public override string toString()
		{
			java.lang.StringBuilder sb = new java.lang.StringBuilder();
			sb.append(mCheckerName).append(": ").append(mResultStatus == null ? null : mResultStatus.name()).append("\n");
			sb.append(getCheckResult());
			java.util.Iterator it = mCheckerResults.iterator();
			while (it.hasNext())
				sb.append(java.lang.String.valueOf(it.next()));
			return sb.toString();
		}

		public virtual void printDetails()
		{
			java.lang.System.@out.println(toString());
		}
	}
}
