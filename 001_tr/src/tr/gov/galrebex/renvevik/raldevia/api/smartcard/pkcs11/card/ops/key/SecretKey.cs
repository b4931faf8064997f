using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key
{
	/// <summary>
	/// A symmetric key to generate on the card or import into it: its label, its length in bytes
	/// and, for an import, its value. Each kind names its key type and generation mechanism.
	/// </summary>
	public abstract class SecretKey : java.lang.Object
	{
		/// <summary>Label.</summary>
		protected internal string a;

		/// <summary>Key value; null for a key the card generates.</summary>
		protected internal byte[] b;

		/// <summary>Key length in bytes.</summary>
		protected internal int c;

		protected internal static bool d;

		public virtual string getLabel()
		{
			return a;
		}

		public virtual byte[] getValue()
		{
			return b;
		}

		public virtual int getKeySize()
		{
			return c;
		}

		public abstract long getGenerationMechanism();

		public abstract long getKeyType();

		/// <summary>C_GenerateKey template: a token secret key of this type and length that encrypts and decrypts.</summary>
		public virtual java.util.List getCreationTemplate()
		{
			java.util.ArrayList template = new java.util.ArrayList();
			template.add(new CK_ATTRIBUTE(1L, true));
			template.add(new CK_ATTRIBUTE(0L, 4L));
			template.add(new CK_ATTRIBUTE(256L, getKeyType()));
			template.add(new CK_ATTRIBUTE(3L, (object)getLabel()));
			template.add(new CK_ATTRIBUTE(353L, (long)getKeySize()));
			template.add(new CK_ATTRIBUTE(260L, true));
			template.add(new CK_ATTRIBUTE(261L, true));
			return template;
		}

		/// <summary>C_CreateObject template: the same key carrying its value (CKA_VALUE) instead of a length.</summary>
		public virtual java.util.List getImportTemplate()
		{
			java.util.ArrayList template = new java.util.ArrayList();
			template.add(new CK_ATTRIBUTE(1L, true));
			template.add(new CK_ATTRIBUTE(0L, 4L));
			template.add(new CK_ATTRIBUTE(256L, getKeyType()));
			template.add(new CK_ATTRIBUTE(3L, (object)getLabel()));
			template.add(new CK_ATTRIBUTE(17L, (object)getValue()));
			template.add(new CK_ATTRIBUTE(260L, true));
			template.add(new CK_ATTRIBUTE(261L, true));
			return template;
		}
	}
}
