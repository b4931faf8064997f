/*
 * Pairs a certificate status info with a calendar signing time, read back through getters. The
 * type supports both Java and .NET serialization. The implicit operator wraps an instance in a
 * Serializable holder. GetObjectData and the protected constructor pass the field state to the
 * IKVM runtime's writeObject and readObject.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using java.io;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	[Implements(new string[] { "java.io.Serializable" })]
	[Serializable]
	public class CertificateCheckerResultObject : object, Serializable.__Interface, ISerializable
	{
		internal CertificateStatusInfo CertStatusInfo;

		internal Calendar SigningTime;

		public virtual CertificateStatusInfo getCertStatusInfo()
		{
			return CertStatusInfo;
		}

		public virtual Calendar getSigningTime()
		{
			return SigningTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateCheckerResultObject(CertificateStatusInfo aCertStatusInfo, Calendar aSigningTime)
		{
			CertStatusInfo = aCertStatusInfo;
			SigningTime = aSigningTime;
		}

		[HideFromJava]
		public static implicit operator Serializable(CertificateCheckerResultObject aObj)
		{
			Serializable __unboxed = new Serializable();
			__unboxed.__n419d09ce27d40ccf8a2fb2a7 = aObj;
			return __unboxed;
		}

		[SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		// The explicit interface member only forwards, so a subclass changes .NET serialization by
		// overriding the protected virtual method.
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		// Formatters call this constructor during .NET deserialization; the fields are filled by
		// readObject, not by the public constructor.
		[HideFromJava]
		protected CertificateCheckerResultObject(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
