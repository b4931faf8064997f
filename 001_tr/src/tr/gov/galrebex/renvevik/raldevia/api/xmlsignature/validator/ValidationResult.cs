using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	/// <summary>The outcome of one check: its type (valid, invalid, incomplete, warning), messages, extra information and the checking class.</summary>
	public class ValidationResult : java.lang.Object
	{
		protected internal ValidationResultType mType;
		protected internal string mMessage;
		protected internal string mCheckMessage;
		protected internal string mInfo;
		protected internal java.lang.Class mVerifierClass;

		/// <summary>Class initialisation hook the callers run first; there is nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		public ValidationResult(java.lang.Class aVerifierClass)
		{
			this.mVerifierClass = aVerifierClass;
		}

		public ValidationResult(ValidationResultType aType, string aMessage, string aCheckMessage, string aInfo, java.lang.Class aVerifierClass)
		{
			this.mType = aType;
			this.mMessage = aMessage;
			this.mCheckMessage = aCheckMessage;
			this.mInfo = aInfo;
			this.mVerifierClass = aVerifierClass;
		}

		public virtual ValidationResultType getType() { return this.mType; }

		/// <summary>The type as the format-neutral signature API names it.</summary>
		public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType getResultType()
		{
			if (this.mType == ValidationResultType.ValidResult || this.mType == ValidationResultType.WarningResult)
			{
				return tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType.VALID;
			}
			return this.mType == ValidationResultType.InvalidResult ? tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType.INVALID : tr.gov.galrebex.renvevik.raldevia.api.signature.ValidationResultType.INCOMPLETE;
		}
		public virtual string getMessage() { return this.mMessage; }
		public virtual string getCheckMessage() { return this.mCheckMessage; }
		public virtual string getInfo() { return this.mInfo; }
		public virtual java.lang.Class getVerifierClass() { return this.mVerifierClass; }
		public virtual void setVerifierClass(java.lang.Class aVerifierClass) { this.mVerifierClass = aVerifierClass; }

		public virtual void setStatus(ValidationResultType aType, string aMessage)
		{
			this.mType = aType;
			this.mMessage = aMessage;
		}

		public virtual void setStatus(ValidationResultType aType, string aMessage, string aCheckMessage, string aInfo)
		{
			this.mType = aType;
			this.mMessage = aMessage;
			this.mCheckMessage = aCheckMessage;
			this.mInfo = aInfo;
		}

		public override string toString()
		{
			return (this.mType == null ? "" : this.mType.name()) + " " + this.mMessage + (this.mCheckMessage == null ? "" : " (" + this.mCheckMessage + ")") + (this.mInfo == null ? "" : " " + this.mInfo);
		}
	}
}
