/*
 * Holds a validation result as a text message with an optional exception, and renders both as one
 * string. toString gives the message and a newline, then the exception's full stack trace if one
 * is set; printDetails writes that text to standard output. Serialization in both directions is
 * handed to the IKVM runtime helper, so the two fields travel as Java-style object state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	[Implements(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.IValidationResult", "java.io.Serializable" })]
	[Serializable]
	public class ValidationMessage : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.IValidationResult, Serializable.__Interface, ISerializable
	{
		private string message;

		// Stays null when the one-argument constructor is used, and toString then leaves out the
		// stack trace.
		private System.Exception throwable;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ValidationMessage(string aMessage)
		{
			this.message = aMessage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.append(this.message).append("\n");
			if (this.throwable != null)
			{
				// The trace goes through a PrintWriter into a StringWriter so it can be appended
				// to the builder instead of printed; with message "x" and no exception the result
				// is just "x\n".
				StringWriter stringWriter = new StringWriter();
				PrintWriter printWriter = new PrintWriter(stringWriter);
				Throwable.instancehelper_printStackTrace(this.throwable, printWriter);
				stringBuilder.append(stringWriter.toString());
			}
			return stringBuilder.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ValidationMessage(string aMessage, System.Exception aThrowable)
		{
			this.message = aMessage;
			this.throwable = aThrowable;
		}

		public virtual string getMessage()
		{
			return this.message;
		}

		public virtual System.Exception getThrowable()
		{
			return this.throwable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void printDetails()
		{
			java.lang.System.@out.println(this.toString());
		}

		[HideFromJava]
		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		// The explicit interface method forwards to the protected virtual one, so subclasses can
		// override what gets serialized.
		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		[HideFromJava]
		protected ValidationMessage(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
