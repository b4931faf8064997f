using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// SignerInfo (RFC 5652 5.3): signedAttrs [0] IMPLICIT and unsignedAttrs [1] IMPLICIT are optional.
	/// </summary>
	[Serializable]
	public class SignerInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CMSVersion version;
		public SignerIdentifier sid;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm;
		public SignedAttributes signedAttrs;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm;
		public Asn1OctetString signature;
		public UnsignedAttributes unsignedAttrs;

		public SignerInfo()
		{
			init();
		}

		public SignerInfo(CMSVersion version_, SignerIdentifier sid_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm_, SignedAttributes signedAttrs_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm_, Asn1OctetString signature_, UnsignedAttributes unsignedAttrs_)
		{
			version = version_;
			sid = sid_;
			digestAlgorithm = digestAlgorithm_;
			signedAttrs = signedAttrs_;
			signatureAlgorithm = signatureAlgorithm_;
			signature = signature_;
			unsignedAttrs = unsignedAttrs_;
		}

		public SignerInfo(CMSVersion version_, SignerIdentifier sid_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm_, Asn1OctetString signature_)
		{
			version = version_;
			sid = sid_;
			digestAlgorithm = digestAlgorithm_;
			signatureAlgorithm = signatureAlgorithm_;
			signature = signature_;
		}

		public SignerInfo(long version_, SignerIdentifier sid_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm_, SignedAttributes signedAttrs_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm_, byte[] signature_, UnsignedAttributes unsignedAttrs_)
			: this(new CMSVersion(version_), sid_, digestAlgorithm_, signedAttrs_, signatureAlgorithm_, new Asn1OctetString(signature_), unsignedAttrs_)
		{
		}

		public SignerInfo(long version_, SignerIdentifier sid_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm_, byte[] signature_)
			: this(new CMSVersion(version_), sid_, digestAlgorithm_, signatureAlgorithm_, new Asn1OctetString(signature_))
		{
		}

		public static void DoNothing()
		{
		}

		public virtual void init()
		{
			version = null;
			sid = null;
			digestAlgorithm = null;
			signedAttrs = null;
			signatureAlgorithm = null;
			signature = null;
			unsignedAttrs = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				version = new CMSVersion();
				version.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "version");
			}

			if (!context.expired() && IsTag(buffer.peekTag(), new short[][] { new short[] { 0, 32, 16 }, new short[] { 128, 0, 0 } }))
			{
				sid = new SignerIdentifier();
				sid.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "sid");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				digestAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				digestAlgorithm.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "digestAlgorithm");
			}

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				signedAttrs = new SignedAttributes();
				signedAttrs.decode(buffer, false, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				signatureAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				signatureAlgorithm.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "signatureAlgorithm");
			}

			if (context.matchElemTag(0, 0, 4, elemLen, false))
			{
				signature = new Asn1OctetString();
				signature.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "signature");
			}

			if (context.matchElemTag(128, 32, 1, elemLen, true))
			{
				unsignedAttrs = new UnsignedAttributes();
				unsignedAttrs.decode(buffer, false, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(0, 32, 16) || tag.equals(128, 0, 0) || tag.equals(0, 32, 16) || tag.equals(128, 32, 0) || tag.equals(0, 32, 16) || tag.equals(0, 0, 4) || tag.equals(128, 32, 1))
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
			if (unsignedAttrs != null)
			{
				elemLen = unsignedAttrs.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(128, 32, 1, elemLen);
				length += elemLen;
			}
			if (signature != null)
			{
				elemLen = signature.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("signature");
			}
			if (signatureAlgorithm != null)
			{
				elemLen = signatureAlgorithm.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("signatureAlgorithm");
			}
			if (signedAttrs != null)
			{
				elemLen = signedAttrs.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			if (digestAlgorithm != null)
			{
				elemLen = digestAlgorithm.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("digestAlgorithm");
			}
			if (sid != null)
			{
				elemLen = sid.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("sid");
			}
			if (version != null)
			{
				elemLen = version.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("version");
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
			if (version != null)
			{
				version.print(_out, "version", _level + 1);
			}
			if (sid != null)
			{
				sid.print(_out, "sid", _level + 1);
			}
			if (digestAlgorithm != null)
			{
				digestAlgorithm.print(_out, "digestAlgorithm", _level + 1);
			}
			if (signedAttrs != null)
			{
				signedAttrs.print(_out, "signedAttrs", _level + 1);
			}
			if (signatureAlgorithm != null)
			{
				signatureAlgorithm.print(_out, "signatureAlgorithm", _level + 1);
			}
			if (signature != null)
			{
				signature.print(_out, "signature", _level + 1);
			}
			if (unsignedAttrs != null)
			{
				unsignedAttrs.print(_out, "unsignedAttrs", _level + 1);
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
			SignerInfo other = obj as SignerInfo;
			if (other == null)
			{
				return false;
			}
			if (version == null ? other.version != null : !version.equals(other.version))
			{
				return false;
			}
			if (sid == null ? other.sid != null : !sid.equals(other.sid))
			{
				return false;
			}
			if (digestAlgorithm == null ? other.digestAlgorithm != null : !digestAlgorithm.equals(other.digestAlgorithm))
			{
				return false;
			}
			if (signedAttrs == null ? other.signedAttrs != null : !signedAttrs.equals(other.signedAttrs))
			{
				return false;
			}
			if (signatureAlgorithm == null ? other.signatureAlgorithm != null : !signatureAlgorithm.equals(other.signatureAlgorithm))
			{
				return false;
			}
			if (signature == null ? other.signature != null : !signature.equals(other.signature))
			{
				return false;
			}
			if (unsignedAttrs == null ? other.unsignedAttrs != null : !unsignedAttrs.equals(other.unsignedAttrs))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (version != null)
			{
				hash = 31 * hash + version.hashCode();
			}
			if (sid != null)
			{
				hash = 31 * hash + sid.hashCode();
			}
			if (digestAlgorithm != null)
			{
				hash = 31 * hash + digestAlgorithm.hashCode();
			}
			if (signedAttrs != null)
			{
				hash = 31 * hash + signedAttrs.hashCode();
			}
			if (signatureAlgorithm != null)
			{
				hash = 31 * hash + signatureAlgorithm.hashCode();
			}
			if (signature != null)
			{
				hash = 31 * hash + signature.hashCode();
			}
			if (unsignedAttrs != null)
			{
				hash = 31 * hash + unsignedAttrs.hashCode();
			}
			return hash;
		}

		static SignerInfo()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected SignerInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
