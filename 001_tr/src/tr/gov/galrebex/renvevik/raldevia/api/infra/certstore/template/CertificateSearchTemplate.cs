namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template
{
	/// <summary>What to look for among a store's certificates; a field left null is not looked at.</summary>
	public class CertificateSearchTemplate : java.lang.Object
	{
		private tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName subject;
		private tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi hashType;
		private byte[] hash;
		private byte[] serial;
		private byte[] subjectKeyID;

		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName getSubject() { return subject; }

		public virtual void setSubject(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName aSubject) { subject = aSubject; }

		public virtual tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi getHashType() { return hashType; }

		public virtual void setHashType(tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi aHashType) { hashType = aHashType; }

		public virtual byte[] getHash() { return hash; }

		public virtual void setHash(byte[] aHash) { hash = aHash; }

		public virtual byte[] getSerial() { return serial; }

		public virtual void setSerial(byte[] aSerial) { serial = aSerial; }

		public virtual byte[] getSubjectKeyID() { return subjectKeyID; }

		public virtual void setSubjectKeyID(byte[] aSubjectKeyID) { subjectKeyID = aSubjectKeyID; }
	}
}
