/*
 * Holds a signature validation policy made of a signing period, common rules, commitment rules and
 * optional extensions, and converts it to and from BER as an ASN.1 SEQUENCE. decode reads the four
 * elements in fixed order and requires the first three. encode writes them in reverse order, then
 * the SEQUENCE header. print writes a nested, indented dump labelled from A, which the static
 * constructor fills before the type is first used.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class SignatureValidationPolicy:com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		public tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SigningPeriod signingPeriod;
		public tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.CommonRules commonRules;
		public tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.CommitmentRules commitmentRules;
		public tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtensions signPolExtensions;
		/// <summary>
		/// Labels as the code uses them: index 0 for signingPeriod, 3 for commonRules, 2 for
		/// commitmentRules, 4 for signPolExtensions and 1 for print's header line. They name fields
		/// in print output and in missing-element exceptions.
		/// </summary>
		private static readonly System.String[] A;
		
		public SignatureValidationPolicy()
		{
			init();
		}
		
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit tagging the outer SEQUENCE tag and length are read here; otherwise the
            // caller has already read the tag and passes in the length.
            int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;

            // Resets every field so a reused instance keeps nothing from an earlier decode, and
            // the optional extensions stay null when absent.
            init();
            var context = new Asn1BerDecodeContext(buffer, length);
            var sigPol = new IntHolder();

            // Tag (0, 32, 16) is a universal, constructed SEQUENCE. Every element has this same
            // tag, so elements are told apart only by their position. The element length stored in
            // sigPol is passed to the nested decode.
            if (context.matchElemTag((short) 0, (short) 32, 16, sigPol, false))
            {
                signingPeriod = new SigningPeriod();
                signingPeriod.decode(buffer, true, sigPol.value);
            }
            else
                throw new Asn1MissingRequiredException(buffer, A[0]);

            if (context.matchElemTag((short) 0, (short) 32, 16, sigPol, false))
            {
                commonRules = new CommonRules();
                commonRules.decode(buffer, true, sigPol.value);
            }
            else
                throw new Asn1MissingRequiredException(buffer, A[3]);

            if (context.matchElemTag((short) 0, (short) 32, 16, sigPol, false))
            {
                commitmentRules = new CommitmentRules();
                commitmentRules.decode(buffer, true, sigPol.value);
            }
            else
                throw new Asn1MissingRequiredException(buffer, A[2]);

            // Extensions are optional: if no matching SEQUENCE follows, the field stays null and
            // no exception is thrown.
            if (context.matchElemTag((short) 0, (short) 32, 16, sigPol, false))
            {
                signPolExtensions = new SignPolExtensions();
                signPolExtensions.decode(buffer, true, sigPol.value);
            }

            // Leftover content that starts with another SEQUENCE cannot belong to any field, so it
            // is reported as an ordering error.
            if (!context.expired())
                if (buffer.peekTag().equals((short) 0, (short) 32, 16))
                    throw new Asn1SeqOrderException();
        }
		
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;
			int len;
			// Elements are written last to first, and the SEQUENCE header goes after its content,
			// which builds the output from the end. totalLength sums the content bytes for that
			// header.
			if (null != signPolExtensions)
			{
				len = signPolExtensions.encode(buffer, true);
				totalLength += len;
			}
			if (null != commitmentRules)
			{
				len = commitmentRules.encode(buffer, true);
				totalLength += len;
			}
			else
				throw new Asn1MissingRequiredException(A[2]);
			if (null != commonRules)
			{
				len = commonRules.encode(buffer, true);
				totalLength += len;
			}
			else
				throw new Asn1MissingRequiredException(A[3]);
			if (null != signingPeriod)
			{
				len = signingPeriod.encode(buffer, true);
				totalLength += len;
			}
			else
				throw new Asn1MissingRequiredException(A[0]);
			// Under implicit tagging the caller adds its own tag, so only the content length is
			// returned.
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
			}
			return totalLength;
		}
		
		public override void  print(java.io.PrintStream _out, System.String _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + A[1]);
			if (null != signingPeriod)
			{
				signingPeriod.print(_out, A[0], _level + 1);
			}
			if (null != commonRules)
			{
				commonRules.print(_out, A[3], _level + 1);
			}
			if (null != commitmentRules)
			{
				commitmentRules.print(_out, A[2], _level + 1);
			}
			if (null != signPolExtensions)
			{
				signPolExtensions.print(_out, A[4], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		
		public virtual void  init()
		{
			signingPeriod = null;
			commonRules = null;
            commitmentRules = null;
            signPolExtensions = null;
        }
		
		public SignatureValidationPolicy(SigningPeriod signingPeriod_, CommonRules commonRules_, CommitmentRules commitmentRules_, SignPolExtensions signPolExtensions_):base()
		{
			signingPeriod = signingPeriod_;
			commonRules = commonRules_;
			commitmentRules = commitmentRules_;
			signPolExtensions = signPolExtensions_;
		}
		
		/// <summary>
		/// signPolExtensions keeps its default null, so encode omits it.
		/// </summary>
		public SignatureValidationPolicy(SigningPeriod signingPeriod_, CommonRules commonRules_, CommitmentRules commitmentRules_):base()
		{
			signingPeriod = signingPeriod_;
			commonRules = commonRules_;
			commitmentRules = commitmentRules_;
		}

		/// <summary>
		/// Each char is XORed with a key picked by its index modulo 5; for example, index 7 gives 7
		/// % 5 = 2, key 21. The result is interned, so equal labels share one instance.
		/// </summary>
		private static System.String Decode(System.String text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 125;
						break;
					case 1:
						key = 50;
						break;
					case 2:
						key = 21;
						break;
					case 3:
						key = 116;
						break;
					default:
						key = 2;
						break;
				}
				chars[index] = (char) (chars[index] ^ key);
			}
			return System.String.Intern(new System.String(chars));
		}

		static SignatureValidationPolicy()
		{
			// Runs once before the type is first used, so A is filled before decode, encode or
			// print index it.
			A = new System.String[]{Decode(""), Decode("]I"), Decode(""), Decode(""), Decode("")};
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}
	}
}
