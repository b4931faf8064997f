/*
 * Extends PolicyClassInfo with a list of further PolicyClassInfo entries, called finders. The list
 * is passed in at construction and can later be read, replaced or appended to.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy
{
	public class RevocationPolicyClassInfo : PolicyClassInfo
	{
		[IKVM.Attributes.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/certificate/validation/policy/PolicyClassInfo;>;")]
		private java.util.List d;
		[IKVM.Attributes.Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/certificate/validation/policy/PolicyClassInfo;>;")]
		public virtual java.util.List getFinders()
		{
			return d;
		}
		[IKVM.Attributes.Signature("(Ljava/lang/String;Ltr/gov/galrebex/renvevik/raldevia/api/certificate/validation/ParameterList;Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/certificate/validation/policy/PolicyClassInfo;>;)V"), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RevocationPolicyClassInfo(string aClassName, ParameterList aParameters, java.util.List aFinders) : base(aClassName, aParameters)
		{
			d = aFinders;
		}
		[IKVM.Attributes.Signature("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/certificate/validation/policy/PolicyClassInfo;>;)V")]
		public virtual void setFinders(java.util.List iFinders)
		{
			d = iFinders;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addFinder(PolicyClassInfo iFinder)
		{
			// Appends to whichever list the constructor or setFinders stored last, so the caller's
			// list also grows.
			d.add(iFinder);
		}
	}
}
