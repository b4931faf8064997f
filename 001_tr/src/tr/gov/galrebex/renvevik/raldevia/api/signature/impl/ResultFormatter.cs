namespace tr.gov.galrebex.renvevik.raldevia.api.signature.impl
{
	/// <summary>Text form of a validation result: its outcome and messages, then each check (nested checks indented further), then the counter signatures' results.</summary>
	public class ResultFormatter : java.lang.Object
	{
		public virtual string prettyPrint(SignatureValidationResult aResult, int aIndent)
		{
			java.lang.StringBuilder sb = new java.lang.StringBuilder();
			string pad = new string('\t', aIndent);
			sb.append(pad).append(aResult.getResultType() == null ? null : aResult.getResultType().name()).append(": ").append(aResult.getCheckMessage()).append(" ").append(aResult.getCheckResult()).append("\n");
			this.printDetails(sb, aResult.getDetails(), aIndent + 1);
			java.util.List counters = aResult.getCounterSignatureValidationResults();
			if (counters != null)
			{
				java.util.Iterator it = counters.iterator();
				while (it.hasNext())
				{
					sb.append(this.prettyPrint((SignatureValidationResult)it.next(), aIndent + 1));
				}
			}
			return sb.toString();
		}

		private void printDetails(java.lang.StringBuilder aSb, java.util.List aDetails, int aIndent)
		{
			if (aDetails == null) return;
			string pad = new string('\t', aIndent);
			java.util.Iterator it = aDetails.iterator();
			while (it.hasNext())
			{
				ValidationResultDetail d = (ValidationResultDetail)it.next();
				if (d == null) continue;
				aSb.append(pad).append(d.getResultType() == null ? null : d.getResultType().name()).append(": ").append(d.getCheckMessage()).append(" ").append(d.getCheckResult()).append("\n");
				this.printDetails(aSb, d.getDetails(), aIndent + 1);
			}
		}
	}
}
