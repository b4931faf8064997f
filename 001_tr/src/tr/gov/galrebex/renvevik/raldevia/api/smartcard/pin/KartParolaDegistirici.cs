using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	/// <summary>
	/// pinDegistir and pukDegistir take byte arrays and declare RALDEVIAException. init takes the
	/// IParolaParametre and declares nothing.
	/// </summary>
	public interface KartParolaDegistirici
	{
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
		})]
		void pinDegistir(byte[] barr);

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
		})]
		void pukDegistir(byte[] barr);

		void init(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.IParolaParametre ıpp);
	}
}
