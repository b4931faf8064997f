using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	/// <summary>
	/// POPOSigningKeyInput ::= SEQUENCE { authInfo CHOICE { sender [0] GeneralName, publicKeyMAC PKMACValue }, publicKey SubjectPublicKeyInfo } (RFC 4211 4.1).
	/// </summary>
	[Serializable]
	public class POPOSigningKeyInput : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public POPOSigningKeyInput_authInfo authInfo;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectPublicKeyInfo publicKey;

		public POPOSigningKeyInput()
		{
			init();
		}

		public POPOSigningKeyInput(POPOSigningKeyInput_authInfo authInfo_, tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectPublicKeyInfo publicKey_)
		{
			authInfo = authInfo_;
			publicKey = publicKey_;
		}

		public virtual void init()
		{
			authInfo = null;
			publicKey = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (!context.expired() && IsTag(buffer.peekTag(), new short[][] { new short[] { 128, 32, 0 }, new short[] { 0, 32, 16 } }))
			{
				authInfo = new POPOSigningKeyInput_authInfo();
				authInfo.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "authInfo");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				publicKey = new tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectPublicKeyInfo();
				publicKey.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "publicKey");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(128, 32, 0) || tag.equals(0, 32, 16) || tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		private static bool IsTag(Asn1Tag tag, short[][] tags)
		{
			foreach (short[] t in tags)
			{
				if (tag.equals(t[0], t[1], t[2]))
				{
					return true;
				}
			}
			return false;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			int elemLen;
			if (publicKey != null)
			{
				elemLen = publicKey.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("publicKey");
			}
			if (authInfo != null)
			{
				elemLen = authInfo.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("authInfo");
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
			}
			return length;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + " {");
			if (authInfo != null)
			{
				authInfo.print(_out, "authInfo", _level + 1);
			}
			if (publicKey != null)
			{
				publicKey.print(_out, "publicKey", _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			POPOSigningKeyInput other = obj as POPOSigningKeyInput;
			if (other == null)
			{
				return false;
			}
			if (authInfo == null ? other.authInfo != null : !authInfo.equals(other.authInfo))
			{
				return false;
			}
			if (publicKey == null ? other.publicKey != null : !publicKey.equals(other.publicKey))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (authInfo != null)
			{
				hash = 31 * hash + authInfo.hashCode();
			}
			if (publicKey != null)
			{
				hash = 31 * hash + publicKey.hashCode();
			}
			return hash;
		}

		static POPOSigningKeyInput()
		{
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		[HideFromJava]
		protected POPOSigningKeyInput(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
