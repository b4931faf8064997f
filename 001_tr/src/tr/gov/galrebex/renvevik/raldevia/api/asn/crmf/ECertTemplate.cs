/*
 * Wraps a CRMF CertTemplate and offers paired getters and setters for its version, serial number,
 * signing algorithm, issuer, subject, public key and extensions, plus read-only access to the two
 * validity bounds. Each getter builds a new wrapper around the current field on every call, after
 * forcing that wrapper type's static setup. Each setter stores the structure taken from the given
 * wrapper via getObject. Null handling varies. Serial number, subject, public key and validity
 * return null when absent, while version, signing algorithm, issuer and extensions are read
 * without a check.
 */
#define JAVA_EXPLICIT_THIS_ACCESS_ON_FIELDS
#define JAVA_EXPLICIT_THIS_ACCESS_ON_METHODS

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.crmf
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/c" +
		"rmf/CertTemplate;>;")]	
	public class ECertTemplate : BaseASNWrapper
	{
		public static bool ToggleState;
		/// <summary>
		/// Has no body; calling it forces the static constructor below to run first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureLoaded()
		{
		}

		/// <summary>
		/// Wraps an existing CertTemplate as is, as ECertRequest.getCertTemplate does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECertTemplate(tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate aObject) : base((global::com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

		/// <summary>
		/// Returns the BigInteger held inside the Asn1BigInteger field, or null if the template has
		/// no serial number.
		/// </summary>
		public virtual java.math.BigInteger getSerialNumber()
		{
			if (((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).serialNumber == null)
			{
				return null;
			}
			return ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).serialNumber.value;
		}

		/// <summary>
		/// Wraps a newly constructed CertTemplate, to be filled in through the setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECertTemplate() : base((global::com.garlabex.asn1j.runtime.Asn1Type)new tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EVersion getVersion()
		{
			tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EVersion.InitializeStatics();
			// Reads version.value directly, so a template without a version throws
			// NullReferenceException here.
			return new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EVersion(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).version.value);
		}

		/// <summary>
		/// Stores the structure behind the given EVersion. A null argument throws
		/// NullReferenceException, and the cast throws if getObject returns something other than a
		/// Version.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setVersion(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EVersion version)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).version = (tr.gov.galrebex.renvevik.raldevia.asn.x509.Version)version.getObject();
		}

		/// <summary>
		/// Wraps the value in a new Asn1BigInteger, replacing any earlier serial number in the
		/// template.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSerialNumber(java.math.BigInteger serialNumber)
        {
            int num;
            if (ECertTemplate.ToggleState)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).serialNumber = new global::com.garlabex.asn1j.runtime.Asn1BigInteger(serialNumber);
            if (BaseASNWrapper.a != 0)
            {
                int num2;
                if (num != 0)
                {
                    num2 = 0;
                }
                else
                {
                    num2 = 1;
                }
                ECertTemplate.ToggleState = (num2 != 0);
            }
        }

		/// <summary>
		/// Reuses getSerialNumber, so a template without a serial number gives null. toByteArray
		/// returns minimal two's-complement big-endian bytes. A serial of 128 yields {0x00, 0x80},
		/// with a leading zero byte, while 127 yields {0x7F}. Those bytes are then passed to
		/// StringUtil.toString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getSerialNumberHex()
		{
			java.math.BigInteger serialNumber = getSerialNumber();
			if (serialNumber == null)
			{
				return null;
			}
			return tr.gov.galrebex.renvevik.raldevia.api.common.util.StringUtil.toString(serialNumber.toByteArray());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier getSigningAlg()
		{
            tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier.InitializeStatics();
            // There is no null check, so a missing signingAlg is handed to the wrapper as is.
            return new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).signingAlg);
		}

		/// <summary>
		/// Replaces signingAlg with the AlgorithmIdentifier behind the argument; a null argument
		/// throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSigningAlg(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier signingAlg)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).signingAlg = (tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier)signingAlg.getObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName getIssuer()
		{
            tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName.InitializeStatics();
            // As with the signing algorithm, a missing issuer is not turned into null.
            return new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).issuer);
		}

		/// <summary>
		/// Replaces issuer with the Name behind the argument; a null argument throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIssuer(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName issuer)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).issuer = (tr.gov.galrebex.renvevik.raldevia.asn.x509.Name)issuer.getObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName getSubject()
		{
			// Unlike getIssuer, an absent subject gives null instead of a wrapper.
			if (((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).subject == null)
			{
				return null;
			}
			tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName.InitializeStatics();
			return new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).subject);
		}

		/// <summary>
		/// Replaces subject with the Name behind the argument; a null argument throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSubject(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName subject)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).subject = (tr.gov.galrebex.renvevik.raldevia.asn.x509.Name)subject.getObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ESubjectPublicKeyInfo getPublicKey()
		{
			tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ESubjectPublicKeyInfo c;
			// The result is built in c so the absent case returns null. The wrapper type is only
			// set up when a key is present.
			if (((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).publicKey == null)
			{
				c = null;
			}
			else
			{
				// Sets up ESubjectPublicKeyInfo before its constructor is used.
				tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ESubjectPublicKeyInfo.RegisterSubjectPublicKeyInfoType();
				c = new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ESubjectPublicKeyInfo(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).publicKey);
			}
			return c;
		}

		/// <summary>
		/// Replaces publicKey with the SubjectPublicKeyInfo behind the argument; a null argument
		/// throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPublicKey(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ESubjectPublicKeyInfo publicKey)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).publicKey = (tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectPublicKeyInfo)publicKey.getObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtensions getExtensions()
		{
            tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtensions.InitializeStatics();
            // There is no null check on extensions, as with getIssuer.
            return new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtensions(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)(mObject)).extensions);
		}

		/// <summary>
		/// Replaces extensions with the Extensions behind the argument; a null argument throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setExtensions(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtensions extensions)
		{
			((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)(mObject)).extensions = (tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions)extensions.getObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Calendar getOptionalValidityStart()
        {
            // Returns null when there is no validity at all or it has no notBefore. Otherwise the
            // time value is converted by UtilTime.timeToCalendar.
            if (((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).validity == null || ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).validity.notBefore == null)
            {
                return null;
            }
            return tr.gov.galrebex.renvevik.raldevia.asn.util.UtilTime.timeToCalendar(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).validity.notBefore);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Calendar getOptionalValidityEnd()
		{
            // Mirrors the start getter for notAfter. The two bounds are checked separately, so one
            // can be null while the other is set.
            if (((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).validity == null || ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).validity.notAfter == null)
            {
                return null;
            }
            return tr.gov.galrebex.renvevik.raldevia.asn.util.UtilTime.timeToCalendar(((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertTemplate)mObject).validity.notAfter);
		}

		[HideFromJava]
		static ECertTemplate()
		{
			// Runs the shared base-class setup once, before the first use of this type.
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected ECertTemplate(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
