/*
 * One node of a validation report, giving the validator class, a message, a result string and a
 * ValidationResultType. Child details form a tree. The Signature attribute gives getDetails the
 * wildcard element type ? extends ValidationResultDetail, so in Java the list can be read but not
 * added to.
 */
using System.Collections.Generic;
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	public interface ValidationResultDetail
	{
		global::java.lang.Class getValidatorClass();

		string getCheckMessage();

		string getCheckResult();

		global::tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType getResultType();

		[Signature("()Ljava/util/List<+Ltr/gov/galrebex/renvevik/raldevia/api/signature/ValidationResultDetail;>;")]
		global::java.util.List getDetails();
	}
}
