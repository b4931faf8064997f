using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	/// <summary>
	/// SignerAndVerifierRules ::= SEQUENCE { signerRules SignerRules, verifierRules VerifierRules } (RFC 3125).
	/// </summary>
	[Serializable]
	public class SignerAndVerifierRules : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public SignerRules signerRules;
		public VerifierRules verifierRules;

		public SignerAndVerifierRules()
		{
			init();
		}

		public SignerAndVerifierRules(SignerRules signerRules_, VerifierRules verifierRules_)
		{
			signerRules = signerRules_;
			verifierRules = verifierRules_;
		}

		public virtual void init()
		{
			signerRules = null;
			verifierRules = null;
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
				signerRules = new SignerRules();
				signerRules.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "signerRules");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				verifierRules = new VerifierRules();
				verifierRules.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "verifierRules");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16) || tag.equals(0, 32, 16))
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
			if (verifierRules != null)
			{
				elemLen = verifierRules.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("verifierRules");
			}
			if (signerRules != null)
			{
				elemLen = signerRules.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("signerRules");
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
			if (signerRules != null)
			{
				signerRules.print(_out, "signerRules", _level + 1);
			}
			if (verifierRules != null)
			{
				verifierRules.print(_out, "verifierRules", _level + 1);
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
			SignerAndVerifierRules other = obj as SignerAndVerifierRules;
			if (other == null)
			{
				return false;
			}
			if (signerRules == null ? other.signerRules != null : !signerRules.equals(other.signerRules))
			{
				return false;
			}
			if (verifierRules == null ? other.verifierRules != null : !verifierRules.equals(other.verifierRules))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (signerRules != null)
			{
				hash = 31 * hash + signerRules.hashCode();
			}
			if (verifierRules != null)
			{
				hash = 31 * hash + verifierRules.hashCode();
			}
			return hash;
		}

		static SignerAndVerifierRules()
		{
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[HideFromJava]
		protected SignerAndVerifierRules(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
