/*
 * Builds validation data for a CMS signed-data structure. Each constructor stores the ESignedData
 * and then loads certificates and revocation data from it at once. The load runs either without
 * parameters or with signature parameters derived from a Context. The getters return the base
 * class's certificate, CRL and OCSP lists. A Java exception raised while loading is printed and
 * rethrown as an unchecked SignatureRuntimeException.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1717

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider
{
	public class SDValidationData : tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignedDataValidation
	{
		internal tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData SignedData;

		public static void InitializeStatics()
		{
		}

		internal SDValidationData(tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData e)
		{
			// SignedData must be assigned before loading, because both load methods pass it on.
			SignedData = e;
			LoadRevocationLists();
		}

		internal SDValidationData(tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData e, tr.gov.galrebex.renvevik.raldevia.api.signature.Context f)
		{
			SignedData = e;
			LoadRevocationLists(f);
		}

		internal virtual java.util.List GetCertificates() => mCerts;

		internal virtual java.util.List GetCRLs() => mCRLs;

		internal virtual java.util.List GetOcspResponses() => mOCSPs;

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException" })]
		internal virtual void LoadRevocationLists()
		{
			try
			{
				_fillCertRevocationLists(SignedData, null);
			}
			catch (Exception e)
			{
				java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
				// A caught exception that doesn't map to java.lang.Exception is rethrown unchanged
				// rather than printed and wrapped.
				if (ex == null)
				{
					throw;
				}
				ex.printStackTrace();
				throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(ex);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException" })]
		internal virtual void LoadRevocationLists(tr.gov.galrebex.renvevik.raldevia.api.signature.Context context)
		{
			try
			{
				// The context is converted to signature parameters here, whereas the parameterless
				// overload passes null in their place.
				_fillCertRevocationLists(SignedData, CMSSigProviderUtil.toSignatureParameters(context));
			}
			catch (Exception e)
			{
				java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				ex.printStackTrace();
				throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(ex);
			}
		}

		[HideFromJava]
		static SDValidationData()
		{
			// Initializes the base class's statics before this type is first used.
			tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignedDataValidation.InitializeStatics();
		}
	}
}
