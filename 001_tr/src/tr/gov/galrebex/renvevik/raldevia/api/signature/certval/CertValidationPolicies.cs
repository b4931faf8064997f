using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval
{
	/// <summary>
	/// Certificate validation policies by certificate kind. The key is the name a policy is registered under in the
	/// configuration; a null or empty key is the default policy, used for every certificate that no other key names.
	/// </summary>
	public class CertValidationPolicies : java.lang.Object
	{
		private readonly java.util.Map mPolicies = new java.util.LinkedHashMap();

		public virtual void register(string aKey, ValidationPolicy aPolicy)
		{
			this.mPolicies.put(aKey ?? "", aPolicy);
		}

		public virtual ValidationPolicy getPolicy(string aKey)
		{
			return (ValidationPolicy)this.mPolicies.get(aKey ?? "");
		}

		/// <summary>The default policy, or (with none registered as default) the first one registered.</summary>
		public virtual ValidationPolicy getPolicyFor(ECertificate aCertificate)
		{
			ValidationPolicy policy = (ValidationPolicy)this.mPolicies.get("");
			if (policy == null && !this.mPolicies.isEmpty())
			{
				policy = (ValidationPolicy)this.mPolicies.values().iterator().next();
			}
			return policy;
		}
	}
}
