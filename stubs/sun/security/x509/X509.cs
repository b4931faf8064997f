// Stand-in for sun.security.x509's AlgorithmId, X500Name, GeneralName and GeneralNames (DER through the sun.security.util stand-in).
using sun.security.util;

namespace sun.security.x509
{
	public class AlgorithmId : java.lang.Object
	{
		private readonly ObjectIdentifier algid;
		private readonly bool nullParams;

		public AlgorithmId(ObjectIdentifier oid) : this(oid, false) { }

		private AlgorithmId(ObjectIdentifier oid, bool nullParams) { algid = oid; this.nullParams = nullParams; }

		/// <summary>
		/// The identifier of a digest ("SHA-256") or signature ("SHA256withRSA", "SHA256withECDSA")
		/// name; digests and RSA signatures carry NULL parameters, as Java writes them.
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "java.security.NoSuchAlgorithmException" })]
		public static AlgorithmId get(string algname)
		{
			Org.BouncyCastle.Asn1.DerObjectIdentifier oid = null;
			try { oid = Org.BouncyCastle.Security.DigestUtilities.GetObjectIdentifier(algname); } catch (System.Exception) { }
			if (oid != null) return new AlgorithmId(new ObjectIdentifier(oid), true);
			try { oid = Org.BouncyCastle.Security.SignerUtilities.GetObjectIdentifier(algname); } catch (System.Exception) { }
			if (oid != null)
			{
				bool rsa = algname.ToUpperInvariant().EndsWith("RSA");
				return new AlgorithmId(new ObjectIdentifier(oid), rsa);
			}
			throw new java.security.NoSuchAlgorithmException("unrecognized algorithm name: " + algname);
		}

		public virtual ObjectIdentifier getOID() { return algid; }

		public virtual string getName() { return algid.toString(); }

		public virtual void encode(DerOutputStream @out)
		{
			var body = new DerOutputStream();
			body.putOID(algid);
			if (nullParams) body.putNull();
			@out.write(DerValue.tag_Sequence, body);
		}

		public virtual byte[] encode()
		{
			var o = new DerOutputStream();
			encode(o);
			return o.toByteArray();
		}

		public override string toString() { return getName(); }
	}

	public interface GeneralNameInterface
	{
		int getType();
		void encode(DerOutputStream @out);
	}

	/// <summary>A distinguished name, kept as its DER encoding.</summary>
	public class X500Name : java.lang.Object, GeneralNameInterface, java.security.Principal
	{
		public const int NAME_DIRECTORY = 4;
		private readonly byte[] encoded;

		public X500Name(byte[] encoded) { this.encoded = (byte[])encoded.Clone(); }

		public X500Name(string dname) : this(new javax.security.auth.x500.X500Principal(dname).getEncoded()) { }

		public static X500Name asX500Name(javax.security.auth.x500.X500Principal p) { return new X500Name(p.getEncoded()); }

		public virtual javax.security.auth.x500.X500Principal asX500Principal() { return new javax.security.auth.x500.X500Principal(encoded); }

		public virtual int getType() { return NAME_DIRECTORY; }

		public virtual void encode(DerOutputStream @out) { @out.write(encoded); }

		public virtual byte[] getEncoded() { return (byte[])encoded.Clone(); }

		public virtual string getName() { return asX500Principal().getName(); }

		public override string toString() { return getName(); }

		public override bool equals(object o) { return o is X500Name n && asX500Principal().equals(n.asX500Principal()); }

		public override int hashCode() { return asX500Principal().hashCode(); }
	}

	/// <summary>One GeneralName: its [type] context tag around the name (a directory name is explicitly tagged).</summary>
	public class GeneralName : java.lang.Object
	{
		private readonly GeneralNameInterface name;

		public GeneralName(GeneralNameInterface name)
		{
			if (name == null) throw new java.lang.NullPointerException("GeneralName must not be null");
			this.name = name;
		}

		public virtual GeneralNameInterface getName() { return name; }

		public virtual int getType() { return name.getType(); }

		public virtual void encode(DerOutputStream @out)
		{
			var inner = new DerOutputStream();
			name.encode(inner);
			int type = name.getType();
			if (type == X500Name.NAME_DIRECTORY)
				@out.write((byte)(0xA0 | type), inner);
			else
			{
				byte[] b = inner.toByteArray();
				b[0] = (byte)(0x80 | type | (b[0] & 0x20));
				@out.write(b);
			}
		}
	}

	public class GeneralNames : java.lang.Object
	{
		private readonly java.util.ArrayList names = new java.util.ArrayList();

		public GeneralNames() { }

		public virtual GeneralNames add(GeneralName name)
		{
			if (name == null) throw new java.lang.NullPointerException();
			names.add(name);
			return this;
		}

		public virtual int size() { return names.size(); }

		public virtual GeneralName get(int index) { return (GeneralName)names.get(index); }

		public virtual void encode(DerOutputStream @out)
		{
			var body = new DerOutputStream();
			for (int i = 0; i < names.size(); i++) ((GeneralName)names.get(i)).encode(body);
			@out.write(DerValue.tag_Sequence, body);
		}
	}
}
