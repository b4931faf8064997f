using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	/// <summary>
	/// PolicyMappings element ::= SEQUENCE { issuerDomainPolicy CertPolicyId, subjectDomainPolicy CertPolicyId } (RFC 5280 4.2.1.5).
	/// </summary>
	[Serializable]
	public class PolicyMappings_element : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier issuerDomainPolicy;
		public Asn1ObjectIdentifier subjectDomainPolicy;

		public PolicyMappings_element()
		{
			init();
		}

		public PolicyMappings_element(Asn1ObjectIdentifier issuerDomainPolicy_, Asn1ObjectIdentifier subjectDomainPolicy_)
		{
			issuerDomainPolicy = issuerDomainPolicy_;
			subjectDomainPolicy = subjectDomainPolicy_;
		}

		public virtual void init()
		{
			issuerDomainPolicy = null;
			subjectDomainPolicy = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(0, 0, 6, elemLen, false))
			{
				issuerDomainPolicy = new Asn1ObjectIdentifier();
				issuerDomainPolicy.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "issuerDomainPolicy");
			}

			if (context.matchElemTag(0, 0, 6, elemLen, false))
			{
				subjectDomainPolicy = new Asn1ObjectIdentifier();
				subjectDomainPolicy.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "subjectDomainPolicy");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6) || tag.equals(0, 0, 6))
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
			if (subjectDomainPolicy != null)
			{
				elemLen = subjectDomainPolicy.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("subjectDomainPolicy");
			}
			if (issuerDomainPolicy != null)
			{
				elemLen = issuerDomainPolicy.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("issuerDomainPolicy");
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
			if (issuerDomainPolicy != null)
			{
				issuerDomainPolicy.print(_out, "issuerDomainPolicy", _level + 1);
			}
			if (subjectDomainPolicy != null)
			{
				subjectDomainPolicy.print(_out, "subjectDomainPolicy", _level + 1);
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
			PolicyMappings_element other = obj as PolicyMappings_element;
			if (other == null)
			{
				return false;
			}
			if (issuerDomainPolicy == null ? other.issuerDomainPolicy != null : !issuerDomainPolicy.equals(other.issuerDomainPolicy))
			{
				return false;
			}
			if (subjectDomainPolicy == null ? other.subjectDomainPolicy != null : !subjectDomainPolicy.equals(other.subjectDomainPolicy))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (issuerDomainPolicy != null)
			{
				hash = 31 * hash + issuerDomainPolicy.hashCode();
			}
			if (subjectDomainPolicy != null)
			{
				hash = 31 * hash + subjectDomainPolicy.hashCode();
			}
			return hash;
		}

		static PolicyMappings_element()
		{
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		[HideFromJava]
		protected PolicyMappings_element(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
