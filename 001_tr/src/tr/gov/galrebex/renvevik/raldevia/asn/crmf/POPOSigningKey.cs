using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	/// <summary>
	/// POPOSigningKey ::= SEQUENCE { poposkInput [0] POPOSigningKeyInput OPTIONAL, algorithmIdentifier, signature BIT STRING } (RFC 4211 4.1).
	/// </summary>
	[Serializable]
	public class POPOSigningKey : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public POPOSigningKeyInput poposkInput;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier algorithmIdentifier;
		public Asn1BitString signature;

		public POPOSigningKey()
		{
			init();
		}

		public POPOSigningKey(POPOSigningKeyInput poposkInput_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier algorithmIdentifier_, Asn1BitString signature_)
		{
			poposkInput = poposkInput_;
			algorithmIdentifier = algorithmIdentifier_;
			signature = signature_;
		}

		public POPOSigningKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier algorithmIdentifier_, Asn1BitString signature_)
		{
			algorithmIdentifier = algorithmIdentifier_;
			signature = signature_;
		}

		public virtual void init()
		{
			poposkInput = null;
			algorithmIdentifier = null;
			signature = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				poposkInput = new POPOSigningKeyInput();
				poposkInput.decode(buffer, false, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				algorithmIdentifier = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				algorithmIdentifier.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "algorithmIdentifier");
			}

			if (context.matchElemTag(0, 0, 3, elemLen, false))
			{
				signature = new Asn1BitString();
				signature.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "signature");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(128, 32, 0) || tag.equals(0, 32, 16) || tag.equals(0, 0, 3))
				{
					throw new Asn1SeqOrderException();
				}
			}
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			int elemLen;
			if (signature != null)
			{
				elemLen = signature.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("signature");
			}
			if (algorithmIdentifier != null)
			{
				elemLen = algorithmIdentifier.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("algorithmIdentifier");
			}
			if (poposkInput != null)
			{
				elemLen = poposkInput.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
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
			if (poposkInput != null)
			{
				poposkInput.print(_out, "poposkInput", _level + 1);
			}
			if (algorithmIdentifier != null)
			{
				algorithmIdentifier.print(_out, "algorithmIdentifier", _level + 1);
			}
			if (signature != null)
			{
				signature.print(_out, "signature", _level + 1);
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
			POPOSigningKey other = obj as POPOSigningKey;
			if (other == null)
			{
				return false;
			}
			if (poposkInput == null ? other.poposkInput != null : !poposkInput.equals(other.poposkInput))
			{
				return false;
			}
			if (algorithmIdentifier == null ? other.algorithmIdentifier != null : !algorithmIdentifier.equals(other.algorithmIdentifier))
			{
				return false;
			}
			if (signature == null ? other.signature != null : !signature.equals(other.signature))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (poposkInput != null)
			{
				hash = 31 * hash + poposkInput.hashCode();
			}
			if (algorithmIdentifier != null)
			{
				hash = 31 * hash + algorithmIdentifier.hashCode();
			}
			if (signature != null)
			{
				hash = 31 * hash + signature.hashCode();
			}
			return hash;
		}

		static POPOSigningKey()
		{
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		[HideFromJava]
		protected POPOSigningKey(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
