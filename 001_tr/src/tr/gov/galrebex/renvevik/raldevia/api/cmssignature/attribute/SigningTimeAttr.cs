using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>The signed signingTime attribute: the time the signer claims (RFC 3280 Time form).</summary>
	public class SigningTimeAttr : AttributeValue
	{
		private readonly java.util.Calendar mTime;

		public SigningTimeAttr(java.util.Calendar aTime)
		{
			mTime = aTime;
		}

		public override void setValue()
		{
			_setValue(tr.gov.galrebex.renvevik.raldevia.asn.util.UtilTime.calendarToTimeFor3280(mTime));
		}

		public override bool isSigned()
		{
			return true;
		}

		public override Asn1ObjectIdentifier getAttributeOID()
		{
			return AttributeOIDs.npm;
		}
	}
}
