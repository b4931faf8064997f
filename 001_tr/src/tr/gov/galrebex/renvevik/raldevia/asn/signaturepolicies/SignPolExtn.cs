/*
 * Models a two-element ASN.1 sequence, an object identifier followed by an octet string, and
 * converts it to and from BER. decode reads extnID and then extnValue from a buffer, encode writes
 * them back in the opposite order, and print dumps them as an indented tree. The element labels
 * used in error messages and printing come from ElementNames, which the static constructor fills
 * once through Unmask before any instance member runs.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[global::System.Serializable]
	public class SignPolExtn : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// XOR key for Unmask, applied cyclically by character position.
		/// </summary>
		private static readonly int[] StringMask = new int[] { 96, 117, 41, 76, 101 };

		/// <summary>
		/// Index 1 labels extnID, index 0 labels extnValue, and index 2 is the header suffix that
		/// print appends to the variable name.
		/// </summary>
		private static string[] ElementNames;

		public global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier extnID;

		public global::com.garlabex.asn1j.runtime.Asn1OctetString extnValue;

		public SignPolExtn()
		{
			this.init();
		}

		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With an explicit tag, the content length comes from matching the outer tag;
			// otherwise the caller supplies it as implicitLength.
			int explicitExpectedLength;
			if (@explicit)
			{
				explicitExpectedLength = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
			}
			else
			{
				explicitExpectedLength = implicitLength;
			}
			// Clears both fields first, so a decode that fails partway leaves unread fields null
			// rather than holding values from an earlier decode.
			this.init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, explicitExpectedLength);
			global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			// Universal tag 6 is OBJECT IDENTIFIER; intHolder receives the element length, which
			// the following decode call uses.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.ElementNames[1]);
			}
			this.extnID = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
			this.extnID.decode(buffer, true, intHolder.value);
			// Universal tag 4 is OCTET STRING, required right after the identifier.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.ElementNames[0]);
			}
			this.extnValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
			this.extnValue.decode(buffer, true, intHolder.value);
			// Returns once the sequence's content length is used up.
			if (asn1BerDecodeContext.expired())
			{
				return;
			}
			global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
			// A second identifier or octet string after both fields means elements are repeated or
			// out of order; any other trailing tag just ends decoding without being read.
			if (asn1Tag.equals(0, 0, 6) || asn1Tag.equals(0, 0, 4))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
			}
		}

		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Accumulates the bytes written, so the explicit outer tag can be given the full
			// content length.
			int num = 0;
			if (this.extnValue == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.ElementNames[0]);
			}
			// extnValue is written before extnID, the reverse of the decode order; each throws if
			// its field is null.
			int num2 = this.extnValue.encode(buffer, true);
			num += num2;
			if (this.extnID == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.ElementNames[1]);
			}
			num2 = this.extnID.encode(buffer, true);
			num += num2;
			if (@explicit)
			{
				num += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num);
			}
			return num;
		}

		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			// Prints the header line, each non-null field one level deeper, then a closing brace
			// at the original level.
			global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.indent(_out, _level);
			_out.println(_varName + global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.ElementNames[2]);
			if (this.extnID != null)
			{
				this.extnID.print(_out, global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.ElementNames[1], _level + 1);
			}
			if (this.extnValue != null)
			{
				this.extnValue.print(_out, global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.ElementNames[0], _level + 1);
			}
			global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.indent(_out, _level);
			_out.println("}");
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected SignPolExtn(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Resets both fields to null; the parameterless constructor and decode depend on this.
		/// </summary>
		public virtual void init()
		{
			this.extnID = null;
			this.extnValue = null;
		}

		/// <summary>
		/// Takes the given objects as they are; neither is checked for null here, so encode reports
		/// a missing one.
		/// </summary>
		public SignPolExtn(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier extnID_, global::com.garlabex.asn1j.runtime.Asn1OctetString extnValue_)
		{
			this.extnID = extnID_;
			this.extnValue = extnValue_;
		}

		public SignPolExtn(int[] extnID_, byte[] extnValue_)
		{
			this.extnID = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(extnID_);
			this.extnValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString(extnValue_);
		}

		/// <summary>
		/// Each character is XORed with StringMask[i % 5], so position 5 reuses mask value 96; the
		/// result is interned.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] array = text.ToCharArray();
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = (char)(array[i] ^ global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.StringMask[i % 5]);
			}
			return string.Intern(new string(array));
		}

		static SignPolExtn()
		{
			string[] array = new string[3];
			array[0] = global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.Unmask("");
			array[1] = global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.Unmask("\u0005\r]\",$");
			array[2] = global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.Unmask("@\u000E");
			global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignPolExtn.ElementNames = array;
			// Runs after ElementNames is set, passing SignaturePolicyConstants.EncodedData to the
			// runtime's setKey.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignaturePolicyConstants.EncodedData);
		}
	}
}
