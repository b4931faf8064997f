using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// OriginatorPublicKey ::= SEQUENCE { algorithm AlgorithmIdentifier, publicKey BIT STRING } (RFC 5652 6.2.2).
	/// </summary>
	[Serializable]
	public class OriginatorPublicKey : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier algorithm;
		public Asn1BitString publicKey;

		public OriginatorPublicKey()
		{
			init();
		}

		public OriginatorPublicKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier algorithm_, Asn1BitString publicKey_)
		{
			algorithm = algorithm_;
			publicKey = publicKey_;
		}

		public virtual void init()
		{
			algorithm = null;
			publicKey = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				algorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				algorithm.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "algorithm");
			}

			if (context.matchElemTag(0, 0, 3, elemLen, false))
			{
				publicKey = new Asn1BitString();
				publicKey.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "publicKey");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16) || tag.equals(0, 0, 3))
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
			if (publicKey != null)
			{
				elemLen = publicKey.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("publicKey");
			}
			if (algorithm != null)
			{
				elemLen = algorithm.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("algorithm");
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
			if (algorithm != null)
			{
				algorithm.print(_out, "algorithm", _level + 1);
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
			OriginatorPublicKey other = obj as OriginatorPublicKey;
			if (other == null)
			{
				return false;
			}
			if (algorithm == null ? other.algorithm != null : !algorithm.equals(other.algorithm))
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
			if (algorithm != null)
			{
				hash = 31 * hash + algorithm.hashCode();
			}
			if (publicKey != null)
			{
				hash = 31 * hash + publicKey.hashCode();
			}
			return hash;
		}

		static OriginatorPublicKey()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected OriginatorPublicKey(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
