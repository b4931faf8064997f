using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.creator
{
	/// <summary>
	/// Every member declares RALDEVIAException through the Throws attribute. Java callers see it as a
	/// checked exception, but C# callers get no compile-time prompt to catch it.
	/// </summary>
	public interface IOcspConfigurationCreator
	{
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
		})]
		void createConfiguration(global::tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.creator.IOcspConfigHolder ıoch);

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
		})]
		string send(string str);

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
		})]
		void saveToFile(global::java.io.File f);

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
		})]
		byte[] getStreamAsByteArray();
	}
}
