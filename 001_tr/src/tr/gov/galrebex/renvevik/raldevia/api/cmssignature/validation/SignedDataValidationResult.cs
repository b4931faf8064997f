namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation
{
	/// <summary>The validation result of a signed-data: one SignatureValidationResult per signer and the overall status.</summary>
	public class SignedDataValidationResult : java.lang.Object, IValidationResult
	{
		private SignedData_Status mSDStatus;

		private string mDescription;

		[IKVM.Attributes.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/SignatureValidationResult;>;")]
		private readonly java.util.List mSDValidationResults = new java.util.ArrayList();

		public virtual SignedData_Status getSDStatus() { return mSDStatus; }

		public virtual void setSDStatus(SignedData_Status aStatus) { mSDStatus = aStatus; }

		public virtual string getDescription() { return mDescription; }

		public virtual void setDescription(string aDescription) { mDescription = aDescription; }

		public virtual java.util.List getSDValidationResults() { return mSDValidationResults; }

		public virtual void addSignatureValidationResult(SignatureValidationResult aResult) { mSDValidationResults.add(aResult); }

		public virtual void printDetails()
		{
			java.lang.System.@out.println(toString());
		}

		public override string toString()
		{
			java.lang.StringBuilder builder = new java.lang.StringBuilder();
			builder.append(mSDStatus).append('\n');
			java.util.Iterator it = mSDValidationResults.iterator();
			while (it.hasNext())
			{
				builder.append(it.next()).append('\n');
			}
			return builder.toString();
		}
	}
}
