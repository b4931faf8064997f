using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	/// <summary>
	/// PolicyConstraints ::= SEQUENCE { requireExplicitPolicy [0] SkipCerts OPTIONAL, inhibitPolicyMapping [1] SkipCerts OPTIONAL } (RFC 3125).
	/// </summary>
	[Serializable]
	public class PolicyConstraints : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1Integer requireExplicitPolicy;
		public Asn1Integer inhibitPolicyMapping;

		public PolicyConstraints()
		{
			init();
		}

		public PolicyConstraints(Asn1Integer requireExplicitPolicy_, Asn1Integer inhibitPolicyMapping_)
		{
			requireExplicitPolicy = requireExplicitPolicy_;
			inhibitPolicyMapping = inhibitPolicyMapping_;
		}

		public virtual void init()
		{
			requireExplicitPolicy = null;
			inhibitPolicyMapping = null;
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
				int start = buffer.getByteCount();
				requireExplicitPolicy = new Asn1Integer();
				requireExplicitPolicy.decode(buffer, true, elemLen.value);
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
				int start = buffer.getByteCount();
				inhibitPolicyMapping = new Asn1Integer();
				inhibitPolicyMapping.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(128, 32, 0) || tag.equals(128, 32, 1))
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
			if (inhibitPolicyMapping != null)
			{
				elemLen = inhibitPolicyMapping.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 1, elemLen);
				length += elemLen;
			}
			if (requireExplicitPolicy != null)
			{
				elemLen = requireExplicitPolicy.encode(buffer, true);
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
			if (requireExplicitPolicy != null)
			{
				requireExplicitPolicy.print(_out, "requireExplicitPolicy", _level + 1);
			}
			if (inhibitPolicyMapping != null)
			{
				inhibitPolicyMapping.print(_out, "inhibitPolicyMapping", _level + 1);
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
			PolicyConstraints other = obj as PolicyConstraints;
			if (other == null)
			{
				return false;
			}
			if (requireExplicitPolicy == null ? other.requireExplicitPolicy != null : !requireExplicitPolicy.equals(other.requireExplicitPolicy))
			{
				return false;
			}
			if (inhibitPolicyMapping == null ? other.inhibitPolicyMapping != null : !inhibitPolicyMapping.equals(other.inhibitPolicyMapping))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (requireExplicitPolicy != null)
			{
				hash = 31 * hash + requireExplicitPolicy.hashCode();
			}
			if (inhibitPolicyMapping != null)
			{
				hash = 31 * hash + inhibitPolicyMapping.hashCode();
			}
			return hash;
		}

		static PolicyConstraints()
		{
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[HideFromJava]
		protected PolicyConstraints(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
