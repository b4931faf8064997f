/*
 * Builds the certificate-values attribute value from the attribute parameters. setValue takes one
 * of two paths. When a list parameter is present, it converts that list directly. Otherwise, it
 * reads the complete certificate references from the signer's existing unsigned attribute and asks
 * a validation info resolver for the matching values. The static constructor decodes the message
 * and key strings once, shares them through Texts, and fixes the attribute OID.
 */
using System;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;
using CertificateValues = tr.gov.galrebex.renvevik.raldevia.asn.cms.CertificateValues;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{

	/// <summary>
	/// CertValues are obtained by using CAdESSignatureParameters.
	/// 
	/// It can be obtained in two ways :  
	/// 1-If ValidationInfoResolver parameter is supplied in CAdESSignatureParameters, then CertValues is retrieved
	/// from the ValidationInfoRecourse. Used in case of Archival Signature.
	/// 
	/// 2-If CertificateValues parameter is supplied in CAdESSignatureParameters, then CertValues is retrieved
	/// from this parameter. Used in case of Signature extension (for example extending T signature to  C signature).
	/// </summary>
	public class CertValuesAttr : AttributeValue
	{
		public static Asn1ObjectIdentifier OID => CertValuesOid;
		internal static Asn1ObjectIdentifier CertValuesOid;

		internal static readonly string[] Texts;

		static CertValuesAttr()
		{
			string[] texts = new string[6];
			texts[0] = Unscramble("tWR\u0010rpAW\u001Cce\\T\nra^^\u0016apA^\u001B\u007FhAB\u0001");
			texts[1] = Unscramble("tWG\u0014lmLP\u0001ikFN\u001CnbGN\u0007ewG]\u0003ev");
			texts[2] = Unscramble("azc:R\u0004\u007Fy<LA(u0CKlx;G\u0004ie!RMjd!E\u0004ibucKea9EPmR0RPaw<CE|t\u0007EBmc0NGmb");
			texts[3] = Unscramble("gg|%LA|t\u0016EV|x3IGie0rAnbuAP|c<BQ|tuDKmb;OP(t-IW|1<N\u0004{x2NAzx;FK");
			texts[4] = Unscramble("tWB\u001CgjMC\nijN^");
			texts[5] = Unscramble("tWR\u0010rpAW\u001Cce\\T\nra^^\u0016apA^\u001B\u007FhAB\u0001\0Tic4MA|t'\0M{1;OP(~3\0Pqa0\0hab!\u001Cgmc!rA~~6APa~;iJn~k");
			Texts = texts;

			CertValuesOid = AttributeOIDs.nos;
		}

		/// <summary>
		/// Each character is XORed with a mask chosen by its index modulo 5 (36, 8, 17, 85, 32 in
		/// turn), so index 7 uses mask 17. Running the result through again restores the input. The
		/// output is interned.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 36;
						break;
					case 1:
						mask = 8;
						break;
					case 2:
						mask = 17;
						break;
					case 3:
						mask = 85;
						break;
					default:
						mask = 32;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertValuesAttr()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
		public override void setValue()
		{
			CertificateValues certValues;
			// A non-null entry under this key takes precedence, and the signer-info path below
			// runs only when it is absent.
			object z = mAttParams.get(Texts[0]);
			if (z != null)
			{
				java.util.List list;
				try
				{
					list = (java.util.List)z;
				}
				catch (InvalidCastException e)
				{
					// A value of the wrong type is reported as a CMSSignatureException instead of
					// escaping as a cast error.
					throw new CMSSignatureException(Texts[5], e);
				}
				certValues = AttributeUtil.createCertificateValues(list);
			}

			else
			{
				ESignerInfo zSignerInfo = (ESignerInfo)mAttParams.get(Texts[4]);
				// Only the first matching unsigned attribute and its first value are used. An
				// empty list stops with an exception because there are no references to resolve.
				java.util.List li = zSignerInfo.getUnsignedAttribute(AttributeOIDs.noo);
				if (li.isEmpty())
				{
					throw new CMSSignatureException(Texts[3]);
				}
				ECompleteCertificateReferences z0;
				try
				{
					z0 = new ECompleteCertificateReferences(((EAttribute)li.get(0)).getValue(0));
				}
				catch (Exception e3)
				{
					// Any failure while decoding the references is wrapped, so callers see only a
					// CMSSignatureException.
					throw new CMSSignatureException(Texts[2], e3);
				}

				ValidationInfoResolver z7 = (ValidationInfoResolver)mAttParams.get(Texts[1]);

				ValueFinderFromElsewhere zv = new ValueFinderFromElsewhere(z7);
				// The resolver's result is cast to the ASN.1 CertificateValues type before it is
				// stored through _setValue.
				certValues = (CertificateValues)zv.findCertValues(z0).getObject();
			}
			_setValue(certValues);
		}

		public override bool isSigned()
		{
			// The attribute always reports itself as not signed.
			return false;
		}

		public override Asn1ObjectIdentifier getAttributeOID()
		{
			return CertValuesOid;
		}
	}

}
