using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>
	/// Base of the attribute builders: keeps the parameter map, and the attribute built from the
	/// subclass's OID and the value its setValue hands to _setValue.
	/// </summary>
	public abstract class AttributeValue : java.lang.Object, IAttribute
	{
		[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;")]
		protected internal java.util.Map mAttParams = new java.util.HashMap();

		protected internal EAttribute mAttribute;

		protected internal static readonly org.slf4j.Logger msLogger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<AttributeValue>.Value);

		// Parameter keys shared by the attribute builders; each is its own name.
		public const string GENERIC_ECERTIFICATES = "GENERIC_ECERTIFICATES";
		public const string GENERIC_DIGEST_ALG = "GENERIC_DIGEST_ALG";
		public const string GENERIC_SIGNING_CERTIFICATE_V2 = "GENERIC_SIGNING_CERTIFICATE_V2";

		/// <summary>Called from the builders' static initialisers; nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		/// <summary>Message for a parameter whose value is not of the expected type.</summary>
		protected internal static string getInvalidParamMsg(string aParamName, string aExpectedType)
		{
			return aParamName + " : " + aExpectedType;
		}

		public virtual void setParameters(java.util.Map aParameters)
		{
			mAttParams = aParameters ?? new java.util.HashMap();
		}

		protected internal virtual void _setValue(Asn1Type aValue)
		{
			mAttribute = new EAttribute(getAttributeOID());
			mAttribute.addValue(aValue);
		}

		public virtual EAttribute getAttribute()
		{
			return mAttribute;
		}

		public abstract Asn1ObjectIdentifier getAttributeOID();

		public abstract bool isSigned();

		public abstract void setValue();
	}
}
