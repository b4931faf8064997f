// Stand-in for javax.security.auth.x500.X500Principal, over BouncyCastle's X509Name.
namespace javax.security.auth.x500
{
	public sealed class X500Principal : java.lang.Object, java.security.Principal, java.io.Serializable.__Interface
	{
		public const string RFC1779 = "RFC1779";
		public const string RFC2253 = "RFC2253";
		public const string CANONICAL = "CANONICAL";

		private readonly byte[] encoded;
		private readonly Org.BouncyCastle.Asn1.X509.X509Name name;

		public X500Principal(byte[] name)
		{
			try
			{
				encoded = (byte[])name.Clone();
				this.name = Org.BouncyCastle.Asn1.X509.X509Name.GetInstance(Org.BouncyCastle.Asn1.Asn1Object.FromByteArray(encoded));
			}
			catch (global::System.Exception e) { throw new java.lang.IllegalArgumentException("improperly specified input name", e); }
		}

		public X500Principal(string name)
		{
			try
			{
				this.name = new Org.BouncyCastle.Asn1.X509.X509Name(true, name);
				encoded = this.name.GetDerEncoded();
			}
			catch (global::System.Exception e) { throw new java.lang.IllegalArgumentException("improperly specified input name: " + name, e); }
		}

		/// <summary>The RFC 2253 form (most significant RDN last in the encoding, first in the string).</summary>
		public string getName() { return name.ToString(true, Org.BouncyCastle.Asn1.X509.X509Name.RFC2253Symbols); }

		public string getName(string format)
		{
			if (format == CANONICAL) return java.lang.String.instancehelper_toLowerCase(getName(), java.util.Locale.US);
			if (format == RFC1779) return name.ToString(true, Org.BouncyCastle.Asn1.X509.X509Name.RFC1779Symbols);
			return getName();
		}

		public byte[] getEncoded() { return (byte[])encoded.Clone(); }

		public override bool equals(object o)
		{
			return o is X500Principal p && name.Equivalent(p.name);
		}

		public override int hashCode() { return getName(CANONICAL).GetHashCode(); }

		public override string toString() { return getName(); }
	}
}
