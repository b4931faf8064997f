/*
 * Holds the outcome of one check: the class passed in as its producer, its message, its result
 * text, its result type and any nested details. The four-argument constructor supplies
 * Collections.EMPTY_LIST as the nested details. Every getter returns the stored field unchanged,
 * and PadesSignatureValidationResult.addDetail reads the type, message and result text to decide
 * whether the overall verdict gets worse.
 */
using System;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.validation
{
	public class ValidationResultDetailImpl : global::java.lang.Object, ValidationResultDetail
	{
		/// <summary>
		/// The class supplied by the creator of the detail, returned by getValidatorClass.
		/// </summary>
		internal java.lang.Class ValidatorClass;
		
		internal string CheckMessage;

		internal string CheckResult;

		internal ValidationResultType ResultType;

		/// <summary>
		/// The wildcard element type lets callers pass lists of any ValidationResultDetail subtype.
		/// </summary>
		[Signature("Ljava/util/List<+Ltr/gov/galrebex/renvevik/raldevia/api/signature/ValidationResultDetail;>;")]
		internal java.util.List Details;
		
		[Signature("(Ljava/lang/Class;Ljava/lang/String;Ljava/lang/String;Ltr/gov/galrebex/renvevik/raldevia/api/signature/ValidationResultType;Ljava/util/List<+Ltr/gov/galrebex/renvevik/raldevia/api/signature/ValidationResultDetail;>;)V")]
		public ValidationResultDetailImpl(java.lang.Class validatorClass, string checkMessage, string checkResult, ValidationResultType result, java.util.List details)
		{
			this.ValidatorClass = validatorClass;
			this.CheckMessage = checkMessage;
			this.CheckResult = checkResult;
			this.ResultType = result;
			// The list is stored by reference, so changes the caller makes to it later show
			// through getDetails.
			this.Details = details;
		}
		
		/// <summary>
		/// Collections.EMPTY_LIST is shared and cannot be changed, so details built this way cannot
		/// have children added through getDetails.
		/// </summary>
		public ValidationResultDetailImpl(java.lang.Class validatorClass, string checkMessage, string checkResult, ValidationResultType result) : this(validatorClass, checkMessage, checkResult, result, java.util.Collections.EMPTY_LIST)
		{
		}
		
		public virtual java.lang.Class getValidatorClass()
		{
			return this.ValidatorClass;
		}
		
		public virtual string getCheckMessage()
		{
			return this.CheckMessage;
		}
		
		public virtual string getCheckResult()
		{
			return this.CheckResult;
		}
		
		public virtual ValidationResultType getResultType()
		{
			return this.ResultType;
		}
		
		[Signature("()Ljava/util/List<+Ltr/gov/galrebex/renvevik/raldevia/api/signature/ValidationResultDetail;>;")]
		public virtual java.util.List getDetails()
		{
			return this.Details;
		}
	}
}
