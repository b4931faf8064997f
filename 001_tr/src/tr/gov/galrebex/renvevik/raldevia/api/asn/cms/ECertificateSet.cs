using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	/// <summary>The certificate set of a SignedData.</summary>
	[Serializable]
	public class ECertificateSet : BaseASNWrapper
	{
		public ECertificateSet(CertificateSet aObject) : base(aObject)
		{
		}

		[HideFromJava]
		protected ECertificateSet(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>The X.509 certificates of the set (other choices are skipped).</summary>
		public virtual ECertificate[] getCertificates()
		{
			java.util.ArrayList result = new java.util.ArrayList();
			CertificateSet set = (CertificateSet)mObject;
			if (set.elements != null)
			{
				foreach (CertificateChoices choice in set.elements)
				{
					if (choice != null && choice.getChoiceID() == CertificateChoices._CERTIFICATE)
					{
						result.add(new ECertificate((Certificate)choice.getElement()));
					}
				}
			}
			return (ECertificate[])result.toArray(new ECertificate[result.size()]);
		}
	}
}
