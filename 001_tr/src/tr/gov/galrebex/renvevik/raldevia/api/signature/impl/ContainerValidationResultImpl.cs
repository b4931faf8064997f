namespace tr.gov.galrebex.renvevik.raldevia.api.signature.impl
{
	/// <summary>The results of a container's signatures, by signature, and the overall outcome they give.</summary>
	public class ContainerValidationResultImpl : java.lang.Object, ContainerValidationResult
	{
		private readonly java.util.Map mResults = new java.util.LinkedHashMap();

		public virtual void addResult(Signature aSignature, SignatureValidationResult aResult)
		{
			this.mResults.put(aSignature, aResult);
		}

		public virtual java.util.Map getSignatureValidationResults()
		{
			return this.mResults;
		}

		public virtual java.util.List getInvalidValidationResults()
		{
			java.util.List invalid = new java.util.ArrayList();
			java.util.Iterator it = this.mResults.values().iterator();
			while (it.hasNext())
			{
				SignatureValidationResult r = (SignatureValidationResult)it.next();
				if (r.getResultType() != ValidationResultType.VALID)
				{
					invalid.add(r);
				}
			}
			return invalid;
		}

		/// <summary>Valid when every signature is valid; otherwise invalid if any is invalid, else incomplete.</summary>
		public virtual ContainerValidationResultType getResultType()
		{
			bool incomplete = false;
			java.util.Iterator it = this.mResults.values().iterator();
			while (it.hasNext())
			{
				ValidationResultType t = ((SignatureValidationResult)it.next()).getResultType();
				if (t == ValidationResultType.INVALID)
				{
					return ContainerValidationResultType.CONTAINS_INVALID;
				}
				if (t != ValidationResultType.VALID)
				{
					incomplete = true;
				}
			}
			return incomplete ? ContainerValidationResultType.CONTAINS_INCOMPLETE : ContainerValidationResultType.QUALIFIED_SIGNATURES_VALID;
		}

		public override string toString()
		{
			return this.getResultType().name() + " " + this.mResults.size();
		}
	}
}
