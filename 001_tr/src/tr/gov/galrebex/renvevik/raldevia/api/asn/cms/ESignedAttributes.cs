using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	/// <summary>The signed attributes of a SignerInfo, read by position (as EUnsignedAttributes does for the unsigned ones).</summary>
	[Serializable]
	public class ESignedAttributes : BaseASNWrapper
	{
		public ESignedAttributes(SignedAttributes aObject) : base(aObject)
		{
		}

		[HideFromJava]
		protected ESignedAttributes(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public virtual int getAttributeCount()
		{
			if (mObject == null || ((SignedAttributes)mObject).elements == null)
				return 0;
			return ((SignedAttributes)mObject).elements.Length;
		}

		public virtual EAttribute getAttribute(int aIndex)
		{
			return new EAttribute(((SignedAttributes)mObject).elements[aIndex]);
		}
	}
}
