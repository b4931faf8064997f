using System.Runtime.Serialization;
using IKVM.Attributes;
using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.keytemplate
{
	/// <summary>
	/// The PKCS#11 attributes of a key object to create, generate, import or look up, under a
	/// label. Adding an attribute whose type is already present replaces it, so the getAs...
	/// helpers can turn a flag on or off. The key handle is known once the key is on the card
	/// (0 until then).
	/// </summary>
	[System.Serializable]
	public abstract class KeyTemplate : java.lang.Object, java.io.Serializable.__Interface
	{
		protected internal string label;

		protected internal long keyId;

		private readonly java.util.ArrayList attributes = new java.util.ArrayList();

		public KeyTemplate(string label)
		{
			this.label = label;
		}

		[HideFromJava]
		protected KeyTemplate(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public static void TriggerStaticInit()
		{
		}

		public virtual KeyTemplate add(CK_ATTRIBUTE attribute)
		{
			for (int i = 0; i < attributes.size(); i++)
			{
				if (((CK_ATTRIBUTE)attributes.get(i)).type == attribute.type)
				{
					attributes.set(i, attribute);
					return this;
				}
			}
			attributes.add(attribute);
			return this;
		}

		public virtual CK_ATTRIBUTE[] getAttributesAsArr()
		{
			return (CK_ATTRIBUTE[])attributes.toArray(new CK_ATTRIBUTE[0]);
		}

		public virtual string getLabel()
		{
			return label;
		}

		public virtual long getKeyId()
		{
			return keyId;
		}

		public virtual void setKeyId(long keyId)
		{
			this.keyId = keyId;
		}

		/// <summary>The key algorithm's name.</summary>
		public abstract string getAlgorithm();

		public override string toString()
		{
			return getAlgorithm() + " key template " + label;
		}
	}
}
