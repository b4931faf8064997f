using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp
{
	/// <summary>
	/// TSTInfo (RFC 3161 2.4.2): ordering DEFAULT FALSE, tsa [0] GeneralName, extensions [1] IMPLICIT.
	/// </summary>
	[Serializable]
	public class TSTInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public TSTInfo_version version;
		public Asn1ObjectIdentifier policy;
		public MessageImprint messageImprint;
		public Asn1BigInteger serialNumber;
		public Asn1GeneralizedTime genTime;
		public Accuracy accuracy;
		public Asn1Boolean ordering;
		public Asn1BigInteger nonce;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName tsa;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions;

		public TSTInfo()
		{
			init();
		}

		public TSTInfo(TSTInfo_version version_, Asn1ObjectIdentifier policy_, MessageImprint messageImprint_, Asn1BigInteger serialNumber_, Asn1GeneralizedTime genTime_, Accuracy accuracy_, Asn1Boolean ordering_, Asn1BigInteger nonce_, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName tsa_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions_)
		{
			version = version_;
			policy = policy_;
			messageImprint = messageImprint_;
			serialNumber = serialNumber_;
			genTime = genTime_;
			accuracy = accuracy_;
			ordering = ordering_;
			nonce = nonce_;
			tsa = tsa_;
			extensions = extensions_;
		}

		public TSTInfo(TSTInfo_version version_, Asn1ObjectIdentifier policy_, MessageImprint messageImprint_, Asn1BigInteger serialNumber_, Asn1GeneralizedTime genTime_)
		{
			version = version_;
			policy = policy_;
			messageImprint = messageImprint_;
			serialNumber = serialNumber_;
			genTime = genTime_;
		}

		public virtual void init()
		{
			version = null;
			policy = null;
			messageImprint = null;
			serialNumber = null;
			genTime = null;
			accuracy = null;
			ordering = null;
			nonce = null;
			tsa = null;
			extensions = null;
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
				version = new TSTInfo_version();
				version.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "version");
			}

			if (context.matchElemTag(0, 0, 6, elemLen, false))
			{
				policy = new Asn1ObjectIdentifier();
				policy.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "policy");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				messageImprint = new MessageImprint();
				messageImprint.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "messageImprint");
			}

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				serialNumber = new Asn1BigInteger();
				serialNumber.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "serialNumber");
			}

			if (context.matchElemTag(0, 0, 24, elemLen, false))
			{
				genTime = new Asn1GeneralizedTime();
				genTime.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "genTime");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				accuracy = new Accuracy();
				accuracy.decode(buffer, true, elemLen.value);
			}

			if (context.matchElemTag(0, 0, 1, elemLen, false))
			{
				ordering = new Asn1Boolean();
				ordering.decode(buffer, true, elemLen.value);
			}

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				nonce = new Asn1BigInteger();
				nonce.decode(buffer, true, elemLen.value);
			}

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				int start = buffer.getByteCount();
				tsa = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
				tsa.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.matchElemTag(128, 32, 1, elemLen, true))
			{
				extensions = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions();
				extensions.decode(buffer, false, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(0, 0, 6) || tag.equals(0, 32, 16) || tag.equals(0, 0, 2) || tag.equals(0, 0, 24) || tag.equals(0, 32, 16) || tag.equals(0, 0, 1) || tag.equals(0, 0, 2) || tag.equals(128, 32, 0) || tag.equals(128, 32, 1))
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
			if (extensions != null)
			{
				elemLen = extensions.encode(buffer, false);
				elemLen += buffer.encodeTagAndLength(128, 32, 1, elemLen);
				length += elemLen;
			}
			if (tsa != null)
			{
				elemLen = tsa.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			if (nonce != null)
			{
				elemLen = nonce.encode(buffer, true);
				length += elemLen;
			}
			if (ordering != null)
			{
				elemLen = ordering.encode(buffer, true);
				length += elemLen;
			}
			if (accuracy != null)
			{
				elemLen = accuracy.encode(buffer, true);
				length += elemLen;
			}
			if (genTime != null)
			{
				elemLen = genTime.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("genTime");
			}
			if (serialNumber != null)
			{
				elemLen = serialNumber.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("serialNumber");
			}
			if (messageImprint != null)
			{
				elemLen = messageImprint.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("messageImprint");
			}
			if (policy != null)
			{
				elemLen = policy.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("policy");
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
			if (policy != null)
			{
				policy.print(_out, "policy", _level + 1);
			}
			if (messageImprint != null)
			{
				messageImprint.print(_out, "messageImprint", _level + 1);
			}
			if (serialNumber != null)
			{
				serialNumber.print(_out, "serialNumber", _level + 1);
			}
			if (genTime != null)
			{
				genTime.print(_out, "genTime", _level + 1);
			}
			if (accuracy != null)
			{
				accuracy.print(_out, "accuracy", _level + 1);
			}
			if (ordering != null)
			{
				ordering.print(_out, "ordering", _level + 1);
			}
			if (nonce != null)
			{
				nonce.print(_out, "nonce", _level + 1);
			}
			if (tsa != null)
			{
				tsa.print(_out, "tsa", _level + 1);
			}
			if (extensions != null)
			{
				extensions.print(_out, "extensions", _level + 1);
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
			TSTInfo other = obj as TSTInfo;
			if (other == null)
			{
				return false;
			}
			if (version == null ? other.version != null : !version.equals(other.version))
			{
				return false;
			}
			if (policy == null ? other.policy != null : !policy.equals(other.policy))
			{
				return false;
			}
			if (messageImprint == null ? other.messageImprint != null : !messageImprint.equals(other.messageImprint))
			{
				return false;
			}
			if (serialNumber == null ? other.serialNumber != null : !serialNumber.equals(other.serialNumber))
			{
				return false;
			}
			if (genTime == null ? other.genTime != null : !genTime.equals(other.genTime))
			{
				return false;
			}
			if (accuracy == null ? other.accuracy != null : !accuracy.equals(other.accuracy))
			{
				return false;
			}
			if (ordering == null ? other.ordering != null : !ordering.equals(other.ordering))
			{
				return false;
			}
			if (nonce == null ? other.nonce != null : !nonce.equals(other.nonce))
			{
				return false;
			}
			if (tsa == null ? other.tsa != null : !tsa.equals(other.tsa))
			{
				return false;
			}
			if (extensions == null ? other.extensions != null : !extensions.equals(other.extensions))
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
			if (policy != null)
			{
				hash = 31 * hash + policy.hashCode();
			}
			if (messageImprint != null)
			{
				hash = 31 * hash + messageImprint.hashCode();
			}
			if (serialNumber != null)
			{
				hash = 31 * hash + serialNumber.hashCode();
			}
			if (genTime != null)
			{
				hash = 31 * hash + genTime.hashCode();
			}
			if (accuracy != null)
			{
				hash = 31 * hash + accuracy.hashCode();
			}
			if (ordering != null)
			{
				hash = 31 * hash + ordering.hashCode();
			}
			if (nonce != null)
			{
				hash = 31 * hash + nonce.hashCode();
			}
			if (tsa != null)
			{
				hash = 31 * hash + tsa.hashCode();
			}
			if (extensions != null)
			{
				hash = 31 * hash + extensions.hashCode();
			}
			return hash;
		}

		static TSTInfo()
		{
			Asn1Type.setKey(ByteTable.Bytes);
		}

		[HideFromJava]
		protected TSTInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
