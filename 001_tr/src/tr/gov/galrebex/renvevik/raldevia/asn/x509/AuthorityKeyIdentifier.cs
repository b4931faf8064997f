/*
 * Models a three-field ASN.1 record whose fields are all optional and null when absent: a key
 * identifier octet string, a GeneralNames issuer and a big-integer serial number. It reads and
 * writes the record in BER through the asn1j runtime, with context-specific tags [0], [1]
 * (constructed) and [2]. It also compares records field by field and prints them as an indented
 * tree. A static constructor builds the printed field names and hands a key holder to the runtime
 * before any instance is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class AuthorityKeyIdentifier : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = (long)55;
		/// <summary>
		/// Each field may be null, and null means the element is left out when encoding and was not
		/// present when decoding.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1OctetString keyIdentifier;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames authorityCertIssuer;
		public global::com.garlabex.asn1j.runtime.Asn1BigInteger authorityCertSerialNumber;
		/// <summary>
		/// Holds four label strings built in the static constructor; print uses index 3 as the
		/// opening suffix and 2, 0 and 1 for the three fields.
		/// </summary>
		private static string[] A;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthorityKeyIdentifier()
		{
			// Leaves every field null, so an instance built this way encodes to an empty sequence.
			this.ResetFields();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthorityKeyIdentifier(global::com.garlabex.asn1j.runtime.Asn1OctetString keyIdentifier, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames authorityCertIssuer, global::com.garlabex.asn1j.runtime.Asn1BigInteger authorityCertSerialNumber)
		{
			this.keyIdentifier = keyIdentifier;
			this.authorityCertIssuer = authorityCertIssuer;
			this.authorityCertSerialNumber = authorityCertSerialNumber;
		}
		public virtual void ResetFields()
		{
			this.keyIdentifier = null;
			this.authorityCertIssuer = null;
			this.authorityCertSerialNumber = null;
		}
		/// <summary>
		/// Wraps the raw bytes in a new Asn1OctetString, while the other two arguments are stored
		/// as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthorityKeyIdentifier(byte[] keyIdentifier, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames authorityCertIssuer, global::com.garlabex.asn1j.runtime.Asn1BigInteger authorityCertSerialNumber)
		{
			this.keyIdentifier = new global::com.garlabex.asn1j.runtime.Asn1OctetString(keyIdentifier);
			this.authorityCertIssuer = authorityCertIssuer;
			this.authorityCertSerialNumber = authorityCertSerialNumber;
		}
		/// <summary>
		/// Treats two records as equal when each pair of fields is either both null or equal by the
		/// field's own equals, checked in the order key identifier, issuer, serial number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!(obj is tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityKeyIdentifier))
			{
				return false;
			}
			tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityKeyIdentifier authorityKeyIdentifier = (tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityKeyIdentifier)obj;
			if (this.keyIdentifier == null)
			{
				if (authorityKeyIdentifier.keyIdentifier != null)
				{
					return false;
				}
			}
			else if (!this.keyIdentifier.equals(authorityKeyIdentifier.keyIdentifier))
			{
				return false;
			}
			if (this.authorityCertIssuer == null)
			{
				if (authorityKeyIdentifier.authorityCertIssuer != null)
				{
					return false;
				}
			}
			else if (!this.authorityCertIssuer.equals(authorityKeyIdentifier.authorityCertIssuer))
			{
				return false;
			}
			if (this.authorityCertSerialNumber == null)
			{
				if (authorityKeyIdentifier.authorityCertSerialNumber != null)
				{
					return false;
				}
			}
			else if (!this.authorityCertSerialNumber.equals(authorityKeyIdentifier.authorityCertSerialNumber))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Starts at 1 and folds in only non-null fields as 31 * num + hash; with only a key
		/// identifier whose hash is 5 the result is 31 * 1 + 5 = 36, and with every field null it
		/// is 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int num = 1;
			if (this.keyIdentifier != null)
			{
				num = 31 * num + this.keyIdentifier.hashCode();
			}
			if (this.authorityCertIssuer != null)
			{
				num = 31 * num + this.authorityCertIssuer.hashCode();
			}
			if (this.authorityCertSerialNumber != null)
			{
				num = 31 * num + this.authorityCertSerialNumber.hashCode();
			}
			return num;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging the outer tag is matched and its length read from the buffer;
			// otherwise the caller's implicit length bounds the content.
			int num2 = explicitTagging ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;
			// Clearing first means a field missing from the input stays null instead of keeping an
			// earlier value.
			this.ResetFields();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num2);
			global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			// Each optional element is tried in order [0], [1], [2]; when the tag does not match,
			// that field is skipped and the next one is tried.
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)0, 0, intHolder, true))
			{
				this.keyIdentifier = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				this.keyIdentifier.decode(buffer, false, intHolder.value);
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)32, 1, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				this.authorityCertIssuer = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
				this.authorityCertIssuer.decode(buffer, false, intHolder.value);
				// Counts the bytes the issuer decode actually consumed and throws if this differs
				// from the length in its tag, unless that length is -9999.
				int num3 = buffer.getByteCount() - byteCount;
				if (num3 != intHolder.value && intHolder.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)0, 2, intHolder, true))
			{
				this.authorityCertSerialNumber = new global::com.garlabex.asn1j.runtime.Asn1BigInteger();
				this.authorityCertSerialNumber.decode(buffer, false, intHolder.value);
			}
			// When bytes remain after the three attempts and the next tag is one of the three
			// field tags, that element came out of order or was repeated, so the decode fails.
			if (!asn1BerDecodeContext.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals((short)128, (short)0, 0) || asn1Tag.equals((short)128, (short)32, 1) || asn1Tag.equals((short)128, (short)0, 2))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		/// <summary>
		/// Encodes the fields in the reverse of the order decode reads them, serial number first
		/// and key identifier last. Each content length is known before its tag and length go in,
		/// and the return value is the total number of bytes written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int num = 0;
			if (this.authorityCertSerialNumber != null)
			{
				int num2 = this.authorityCertSerialNumber.encode(buffer, false);
				num2 += buffer.encodeTagAndLength((short)128, (short)0, 2, num2);
				num += num2;
			}
			if (this.authorityCertIssuer != null)
			{
				int num2 = this.authorityCertIssuer.encode(buffer, false);
				num2 += buffer.encodeTagAndLength((short)128, (short)32, 1, num2);
				num += num2;
			}
			if (this.keyIdentifier != null)
			{
				int num2 = this.keyIdentifier.encode(buffer, false);
				num2 += buffer.encodeTagAndLength((short)128, (short)0, 0, num2);
				num += num2;
			}
			// The outer sequence tag and length wrap everything only when explicit tagging is
			// asked for; otherwise the caller supplies the tag.
			if (explicitTagging)
			{
				num += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num);
			}
			return num;
		}
		/// <summary>
		/// Writes the variable name with its opening label, then each non-null field one level
		/// deeper, and ends with a closing brace at the original indent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream output, string varName, int level)
		{
			this.indent(output, level);
			output.println(varName + tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityKeyIdentifier.A[3]);
			if (this.keyIdentifier != null)
			{
				this.keyIdentifier.print(output, tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityKeyIdentifier.A[2], level + 1);
			}
			if (this.authorityCertIssuer != null)
			{
				this.authorityCertIssuer.print(output, tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityKeyIdentifier.A[0], level + 1);
			}
			if (this.authorityCertSerialNumber != null)
			{
				this.authorityCertSerialNumber.print(output, tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityKeyIdentifier.A[1], level + 1);
			}
			this.indent(output, level);
			output.println("}");
		}
		static AuthorityKeyIdentifier()
		{
			string[] names = new string[4];
			names[0] = DecodeName("_D)_wLX)N[[C)~kMD8E");
			names[1] = DecodeName("_D)_wLX)N[[C)d}LX<[VK\\?Rj");
			names[2] = DecodeName("UT$~|[_)^~WT/");
			names[3] = DecodeName("\u001EJ");
			tr.gov.galrebex.renvevik.raldevia.asn.x509.AuthorityKeyIdentifier.A = names;
			// Passes EncodingKeys2.KeyHolder to the runtime once, when the class is first
			// initialized.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys2.KeyHolder);
		}
		/// <summary>
		/// Builds each label by XORing every character with a mask picked by its position modulo 5
		/// (62, 49, 93, 55, 24), so index 7 uses 93. The result is interned, so equal labels share
		/// one string instance.
		/// </summary>
		private static string DecodeName(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 62;
					break;
				case 1:
					mask = 49;
					break;
				case 2:
					mask = 93;
					break;
				case 3:
					mask = 55;
					break;
				default:
					mask = 24;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		/// <summary>
		/// Serialization constructor that passes its state to the base type and sets no fields
		/// itself.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected AuthorityKeyIdentifier(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
