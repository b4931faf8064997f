namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	/// <summary>An OCSP responder configuration element that names where a responsible CA's certificate statuses come from (a CRL address, a database view).</summary>
	public interface IStatusProviderConfigElement : IOcspConfigElement
	{
	}
}
