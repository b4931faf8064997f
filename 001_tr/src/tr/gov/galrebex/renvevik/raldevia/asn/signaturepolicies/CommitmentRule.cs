using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	/// <summary>
	/// CommitmentRule ::= SEQUENCE { selCommitmentTypes, COMPONENTS OF CommonRules } (RFC 3125).
	/// </summary>
	[Serializable]
	public class CommitmentRule : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public SelectedCommitmentTypes selCommitmentTypes;
		public SignerAndVerifierRules signerAndVeriferRules;
		public SigningCertTrustCondition signingCertTrustCondition;
		public TimestampTrustCondition timeStampTrustCondition;
		public AttributeTrustCondition attributeTrustCondition;
		public AlgorithmConstraintSet algorithmConstraintSet;
		public SignPolExtensions signPolExtensions;

		public CommitmentRule()
		{
			init();
		}

		public CommitmentRule(SelectedCommitmentTypes selCommitmentTypes_, SignerAndVerifierRules signerAndVeriferRules_, SigningCertTrustCondition signingCertTrustCondition_, TimestampTrustCondition timeStampTrustCondition_, AttributeTrustCondition attributeTrustCondition_, AlgorithmConstraintSet algorithmConstraintSet_, SignPolExtensions signPolExtensions_)
		{
			selCommitmentTypes = selCommitmentTypes_;
			signerAndVeriferRules = signerAndVeriferRules_;
			signingCertTrustCondition = signingCertTrustCondition_;
			timeStampTrustCondition = timeStampTrustCondition_;
			attributeTrustCondition = attributeTrustCondition_;
			algorithmConstraintSet = algorithmConstraintSet_;
			signPolExtensions = signPolExtensions_;
		}

		public CommitmentRule(SelectedCommitmentTypes selCommitmentTypes_)
		{
			selCommitmentTypes = selCommitmentTypes_;
		}

		public virtual void init()
		{
			selCommitmentTypes = null;
			signerAndVeriferRules = null;
			signingCertTrustCondition = null;
			timeStampTrustCondition = null;
			attributeTrustCondition = null;
			algorithmConstraintSet = null;
			signPolExtensions = null;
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
				selCommitmentTypes = new SelectedCommitmentTypes();
				selCommitmentTypes.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "selCommitmentTypes");
			}

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				int start = buffer.getByteCount();
				signerAndVeriferRules = new SignerAndVerifierRules();
				signerAndVeriferRules.decode(buffer, true, elemLen.value);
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
				signingCertTrustCondition = new SigningCertTrustCondition();
				signingCertTrustCondition.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.matchElemTag(128, 32, 2, elemLen, true))
			{
				int start = buffer.getByteCount();
				timeStampTrustCondition = new TimestampTrustCondition();
				timeStampTrustCondition.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.matchElemTag(128, 32, 3, elemLen, true))
			{
				int start = buffer.getByteCount();
				attributeTrustCondition = new AttributeTrustCondition();
				attributeTrustCondition.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.matchElemTag(128, 32, 4, elemLen, true))
			{
				int start = buffer.getByteCount();
				algorithmConstraintSet = new AlgorithmConstraintSet();
				algorithmConstraintSet.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (context.matchElemTag(128, 32, 5, elemLen, true))
			{
				int start = buffer.getByteCount();
				signPolExtensions = new SignPolExtensions();
				signPolExtensions.decode(buffer, true, elemLen.value);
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
				if (tag.equals(0, 32, 16) || tag.equals(128, 32, 0) || tag.equals(128, 32, 1) || tag.equals(128, 32, 2) || tag.equals(128, 32, 3) || tag.equals(128, 32, 4) || tag.equals(128, 32, 5))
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
			if (signPolExtensions != null)
			{
				elemLen = signPolExtensions.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 5, elemLen);
				length += elemLen;
			}
			if (algorithmConstraintSet != null)
			{
				elemLen = algorithmConstraintSet.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 4, elemLen);
				length += elemLen;
			}
			if (attributeTrustCondition != null)
			{
				elemLen = attributeTrustCondition.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 3, elemLen);
				length += elemLen;
			}
			if (timeStampTrustCondition != null)
			{
				elemLen = timeStampTrustCondition.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 2, elemLen);
				length += elemLen;
			}
			if (signingCertTrustCondition != null)
			{
				elemLen = signingCertTrustCondition.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 1, elemLen);
				length += elemLen;
			}
			if (signerAndVeriferRules != null)
			{
				elemLen = signerAndVeriferRules.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			if (selCommitmentTypes != null)
			{
				elemLen = selCommitmentTypes.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("selCommitmentTypes");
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
			if (selCommitmentTypes != null)
			{
				selCommitmentTypes.print(_out, "selCommitmentTypes", _level + 1);
			}
			if (signerAndVeriferRules != null)
			{
				signerAndVeriferRules.print(_out, "signerAndVeriferRules", _level + 1);
			}
			if (signingCertTrustCondition != null)
			{
				signingCertTrustCondition.print(_out, "signingCertTrustCondition", _level + 1);
			}
			if (timeStampTrustCondition != null)
			{
				timeStampTrustCondition.print(_out, "timeStampTrustCondition", _level + 1);
			}
			if (attributeTrustCondition != null)
			{
				attributeTrustCondition.print(_out, "attributeTrustCondition", _level + 1);
			}
			if (algorithmConstraintSet != null)
			{
				algorithmConstraintSet.print(_out, "algorithmConstraintSet", _level + 1);
			}
			if (signPolExtensions != null)
			{
				signPolExtensions.print(_out, "signPolExtensions", _level + 1);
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
			CommitmentRule other = obj as CommitmentRule;
			if (other == null)
			{
				return false;
			}
			if (selCommitmentTypes == null ? other.selCommitmentTypes != null : !selCommitmentTypes.equals(other.selCommitmentTypes))
			{
				return false;
			}
			if (signerAndVeriferRules == null ? other.signerAndVeriferRules != null : !signerAndVeriferRules.equals(other.signerAndVeriferRules))
			{
				return false;
			}
			if (signingCertTrustCondition == null ? other.signingCertTrustCondition != null : !signingCertTrustCondition.equals(other.signingCertTrustCondition))
			{
				return false;
			}
			if (timeStampTrustCondition == null ? other.timeStampTrustCondition != null : !timeStampTrustCondition.equals(other.timeStampTrustCondition))
			{
				return false;
			}
			if (attributeTrustCondition == null ? other.attributeTrustCondition != null : !attributeTrustCondition.equals(other.attributeTrustCondition))
			{
				return false;
			}
			if (algorithmConstraintSet == null ? other.algorithmConstraintSet != null : !algorithmConstraintSet.equals(other.algorithmConstraintSet))
			{
				return false;
			}
			if (signPolExtensions == null ? other.signPolExtensions != null : !signPolExtensions.equals(other.signPolExtensions))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (selCommitmentTypes != null)
			{
				hash = 31 * hash + selCommitmentTypes.hashCode();
			}
			if (signerAndVeriferRules != null)
			{
				hash = 31 * hash + signerAndVeriferRules.hashCode();
			}
			if (signingCertTrustCondition != null)
			{
				hash = 31 * hash + signingCertTrustCondition.hashCode();
			}
			if (timeStampTrustCondition != null)
			{
				hash = 31 * hash + timeStampTrustCondition.hashCode();
			}
			if (attributeTrustCondition != null)
			{
				hash = 31 * hash + attributeTrustCondition.hashCode();
			}
			if (algorithmConstraintSet != null)
			{
				hash = 31 * hash + algorithmConstraintSet.hashCode();
			}
			if (signPolExtensions != null)
			{
				hash = 31 * hash + signPolExtensions.hashCode();
			}
			return hash;
		}

		static CommitmentRule()
		{
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[HideFromJava]
		protected CommitmentRule(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
