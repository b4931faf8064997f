// Stand-in for GNU Crypto's key agreement interface (gnu.crypto.agreement.BaseAgreement, as this build names it).
namespace gnu.crypto.agreement
{
	public interface BaseAgreement
	{
		void init(java.security.Key key);
		java.math.BigInteger calculateAgreement(java.security.Key pubKey);
	}
}
