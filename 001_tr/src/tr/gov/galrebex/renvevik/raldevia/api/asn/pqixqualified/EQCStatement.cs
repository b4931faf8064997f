/*
 * Wraps a PKIX qualified-certificate statement, an OID with optional open-type info, in the shared
 * ASN wrapper, built from a statement object, encoded bytes or an OID and info. Two factories
 * build ETSI statements: a compliance statement holding only its OID, and a limit-value statement
 * whose DER-encoded monetary value becomes the statement info. Both run the statement type's
 * static initializer before reading the ETSI OIDs.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.etsiqc;
using EQCStatement_ = tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified.QCStatement;
using MonetaryValue_ = tr.gov.galrebex.renvevik.raldevia.asn.etsiqc.MonetaryValue;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.pqixqualified
{
	[Serializable]
	[IKVM.Attributes.Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/PKIXqualified/QCStatement;>;")]
	public class EQCStatement : BaseASNWrapper
	{
		private static readonly string EncodingErrorMessage = "";
		
		public static void InitializeStatics()
		{
		}
		
		public EQCStatement(EQCStatement_ aObject)
			: base(aObject)
		{
		}
		
		[IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException")]
		public EQCStatement(byte[] aBytes)
			: base(aBytes, new EQCStatement_())
		{
		}
		
		public EQCStatement(int[] statementId, Asn1OpenType statementInfo)
			: base(new EQCStatement_(statementId, statementInfo))
		{
		}
		
		public static EQCStatement createEtsiQCStatement()
		{
			EQCStatement_.InitStatics();
			return new EQCStatement(new EQCStatement_(_etsiqcValues.QcComplianceOid));
		}
		
		[IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException")]
		public static EQCStatement createEtsiQCLimitValueStatement(string currencyCode, long limit)
		{
			Iso4217CurrencyCode iso4217CurrencyCode = new Iso4217CurrencyCode();
			iso4217CurrencyCode.set_alphabetic(new Asn1PrintableString(currencyCode));
			long exponent = 0L;
			// Zero skips the loop, which would never end since 0 % 10 is 0; it encodes as amount
			// 0, exponent 0.
			if (limit != 0L)
			{
				// Moves trailing decimal zeros into the exponent, e.g. 25000 becomes amount 25,
				// exponent 3.
				while (limit % 10L == 0L)
				{
					exponent++;
					limit /= 10L;
				}
			}
			MonetaryValue_ monetaryValue_ = new MonetaryValue_(iso4217CurrencyCode, limit, exponent);
			Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
			try
			{
				monetaryValue_.encode(asn1DerEncodeBuffer);
			}
			catch (Asn1Exception ex)
			{
				// ASN.1 encoding failures surface as RALDEVIAException with the original error as
				// cause.
				throw new RALDEVIAException(EncodingErrorMessage, ex);
			}
			Asn1OpenType.EmptyInitializer();
			Asn1OpenType asn1OpenType = new Asn1OpenType(asn1DerEncodeBuffer.getMsgCopy());
			EQCStatement_.InitStatics();
			return new EQCStatement(new EQCStatement_(_etsiqcValues.QcLimitValueOid, asn1OpenType));
		}
		
		[HideFromJava]
		protected EQCStatement(SerializationInfo A_1, StreamingContext A_2)
			: base(A_1, A_2)
		{
		}
	}
}
