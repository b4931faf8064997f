// Stand-in for java.security.interfaces: the RSA, EC and DSA key views.
using BigInteger = java.math.BigInteger;

namespace java.security.interfaces
{
	public interface RSAKey
	{
		BigInteger getModulus();
	}

	public interface RSAPublicKey : java.security.PublicKey, RSAKey
	{
		BigInteger getPublicExponent();
	}

	public interface RSAPrivateKey : java.security.PrivateKey, RSAKey
	{
		BigInteger getPrivateExponent();
	}

	public interface RSAPrivateCrtKey : RSAPrivateKey
	{
		BigInteger getPublicExponent();
		BigInteger getPrimeP();
		BigInteger getPrimeQ();
		BigInteger getPrimeExponentP();
		BigInteger getPrimeExponentQ();
		BigInteger getCrtCoefficient();
	}

	public interface ECKey
	{
		java.security.spec.ECParameterSpec getParams();
	}

	public interface ECPublicKey : java.security.PublicKey, ECKey
	{
		java.security.spec.ECPoint getW();
	}

	public interface ECPrivateKey : java.security.PrivateKey, ECKey
	{
		BigInteger getS();
	}

	public interface DSAParams
	{
		BigInteger getP();
		BigInteger getQ();
		BigInteger getG();
	}

	public interface DSAKey
	{
		DSAParams getParams();
	}

	public interface DSAPublicKey : java.security.PublicKey, DSAKey
	{
		BigInteger getY();
	}

	public interface DSAPrivateKey : java.security.PrivateKey, DSAKey
	{
		BigInteger getX();
	}
}
