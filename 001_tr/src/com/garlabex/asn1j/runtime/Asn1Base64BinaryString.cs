/*
 * Holds raw bytes like its octet-string base but uses base64 text for its XML and string forms.
 * decodeXML turns base64 text back into bytes, while encode, encodeAttribute and toString produce
 * base64. The static constructor runs the base class setup before this class is used.
 */
using IKVM.Attributes;
using System;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1Base64BinaryString : Asn1OctetString
	{
		static Asn1Base64BinaryString()
		{
			Asn1OctetString.Placeholder();
			Asn1Base64BinaryString.utility = Asn1Utility.GetInstance();
		}

		[HideFromJava]
		protected Asn1Base64BinaryString(System.Runtime.Serialization.SerializationInfo A_0, System.Runtime.Serialization.StreamingContext A_1)
			: base(A_0, A_1)
		{
		}

		public static void InitStaticStub()
		{
		}

		public Asn1Base64BinaryString()
		{
		}

		public Asn1Base64BinaryString(byte[] barr) : base(barr)
		{
		}

		public Asn1Base64BinaryString(byte[] barr, int i1, int i2) : base(barr, i1, i2)
		{
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		public Asn1Base64BinaryString(string str) : base(str)
		{
		}

		/// <summary>
		/// Replaces the whole value with the decoded bytes; the second argument is not used.
		/// </summary>
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override void decodeXML(string str1, string str2)
		{
			this.value = Base64.decode(str1);
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override void encode(Asn1XmlEncoder axe, string str1, string str2)
		{
			// Hands off to the base encoder with an extra true flag, which the plain base overload
			// does not pass.
			base.encode(axe, str1, str2, true);
		}

		/// <summary>
		/// Writes name="base64" only when an attribute name is given; if the value is empty, it
		/// writes name="". The encoder must be an Asn1XmlXerEncoder, or the cast fails.
		/// </summary>
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void encodeAttribute(Asn1XmlEncoder axe, string str)
		{
			if (str != null && java.lang.String.instancehelper_length(str) > 0)
			{
				((Asn1XmlXerEncoder)axe).copy(" ");
				((Asn1XmlXerEncoder)axe).copy(str);
				((Asn1XmlXerEncoder)axe).copy("=\"");
				if (this.value.Length > 0)
				{
					((Asn1XmlXerEncoder)axe).copy(Asn1OctetString.encodeBase64Binary(this.value));
				}
				((Asn1XmlXerEncoder)axe).copy("\"");
			}
		}

		/// <summary>
		/// Returns null rather than an empty string when no value is set.
		/// </summary>
		public override string toString()
		{
			if (this.value == null)
			{
				return null;
			}
			return Asn1OctetString.encodeBase64Binary(this.value);
		}

		/// <summary>
		/// The stream layout is the default fields, then a short 1, then the byte array. readObject
		/// reads the short and discards it.
		/// </summary>
		[Throws(new string[] { "java.io.IOException" })]
		private void writeObject(java.io.ObjectOutputStream aa)
		{
			aa.defaultWriteObject();
			aa.writeShort(1);
			aa.writeObject(this.value);
		}

		[Throws(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
		private void readObject(java.io.ObjectInputStream aa)
		{
			aa.defaultReadObject();
			aa.readShort();
			this.value = (byte[])aa.readObject();
		}

		private const long serialVersionUID = (-1633161801793532563L);

		private static Asn1Utility utility;
	}
}
