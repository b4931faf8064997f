/*
 * Holds the four required parts of a CMS KEK recipient entry and converts them to and from BER
 * through the asn1j runtime. decode reads version, kekid, keyEncryptionAlgorithm and encryptedKey
 * in that order and throws if any is missing. encode writes them in the reverse order and adds the
 * outer tag and length last. The static constructor fills ElementNames with the field names that
 * exceptions and print use, decoding each stored string through Reveal.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class KEKRecipientInfo : Asn1Type
	{
		private const long serialVersionUID = (long)55L;
		
		public CMSVersion version;
		
		public KEKIdentifier kekid;
		
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm;
		
		public Asn1OctetString encryptedKey;
		/// <summary>
		/// Filled once by the static constructor. Entries 0 to 3 name encryptedKey,
		/// keyEncryptionAlgorithm, version and kekid, and entry 4 is the suffix print appends after
		/// the variable name.
		/// </summary>
		private static string[] ElementNames;
		
		public virtual void init()
		{
			// decode calls this first, so no field keeps a value from an earlier decode.
			this.version = null;
			this.kekid = null;
			this.keyEncryptionAlgorithm = null;
			this.encryptedKey = null;
		}
		
		public KEKRecipientInfo()
			 : base() 
		{
			this.init();
		}
		
		public KEKRecipientInfo(CMSVersion version_, KEKIdentifier kekid_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm_, Asn1OctetString encryptedKey_)
			 : base() 
		{
			this.version = version_;
			this.kekid = kekid_;
			this.keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
			this.encryptedKey = encryptedKey_;
		}
		
		public KEKRecipientInfo(long version_, KEKIdentifier kekid_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier keyEncryptionAlgorithm_, byte[] encryptedKey_)
			 : base() 
		{
			// Wraps the raw long and byte array in their ASN.1 types, so callers need not build
			// CMSVersion or Asn1OctetString themselves.
			this.version = new CMSVersion(version_);
			this.kekid = kekid_;
			this.keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
			this.encryptedKey = new Asn1OctetString(encryptedKey_);
		}
		
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When implicit tagging is used, the caller has already consumed the outer tag and
			// passes the content length in.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			this.init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			
			// Each matchElemTag call checks the universal class and tag: 2 is INTEGER, 16 with the
			// constructed bit 32 is SEQUENCE, and 4 is OCTET STRING. A mismatch on any of the four
			// fields throws. Fields decoded before the failure stay set and later ones stay null.
			if (context.matchElemTag((short)0, (short)0, 2, elemLength, false))
			{
				this.version = new CMSVersion();
				((Asn1Integer)this.version).decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, KEKRecipientInfo.ElementNames[2]);
			}
			
			if (context.matchElemTag((short)0, (short)32, 16, elemLength, false))
			{
				this.kekid = new KEKIdentifier();
				this.kekid.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, KEKRecipientInfo.ElementNames[3]);
			}
			
			// kekid and keyEncryptionAlgorithm share the same SEQUENCE tag, so they can only be
			// told apart by their position in the stream.
			if (context.matchElemTag((short)0, (short)32, 16, elemLength, false))
			{
				this.keyEncryptionAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				this.keyEncryptionAlgorithm.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, KEKRecipientInfo.ElementNames[1]);
			}
			
			if (context.matchElemTag((short)0, (short)0, 4, elemLength, false))
			{
				this.encryptedKey = new Asn1OctetString();
				this.encryptedKey.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, KEKRecipientInfo.ElementNames[0]);
			}
			
			// If contents remain and the next tag is one of the field tags, a field was repeated
			// or out of order. Any other trailing tag is left unread.
			if (!context.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals((short)0, (short)0, 2)
					|| nextTag.equals((short)0, (short)32, 16)
					|| nextTag.equals((short)0, (short)0, 4))
				{
					throw new Asn1SeqOrderException();
				}
			}
			
			// Only when the matched outer length came back as -9999 is a closing azk tag consumed
			// after the contents.
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.azk);
			}
		}
		
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			int elemLength;
			
			// The returned count is the sum of every field's encoded length. With explicit set,
			// the tag-and-length header's own size is added as well.
			if (this.encryptedKey != null)
			{
				elemLength = this.encryptedKey.encode(buffer, true);
				length += elemLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(KEKRecipientInfo.ElementNames[0]);
			}
			
			if (this.keyEncryptionAlgorithm != null)
			{
				elemLength = this.keyEncryptionAlgorithm.encode(buffer, true);
				length += elemLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(KEKRecipientInfo.ElementNames[1]);
			}
			
			if (this.kekid != null)
			{
				elemLength = this.kekid.encode(buffer, true);
				length += elemLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(KEKRecipientInfo.ElementNames[3]);
			}
			
			if (this.version != null)
			{
				elemLength = ((Asn1Integer)this.version).encode(buffer, true);
				length += elemLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(KEKRecipientInfo.ElementNames[2]);
			}
			
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}
		
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			// A null field is skipped rather than printed, so print also works on a partly filled
			// or freshly initialized object.
			_out.println(new java.lang.StringBuilder().append(_varName).append(KEKRecipientInfo.ElementNames[4]).toString());
			if (this.version != null)
			{
				this.version.print(_out, KEKRecipientInfo.ElementNames[2], _level + 1);
			}
			if (this.kekid != null)
			{
				this.kekid.print(_out, KEKRecipientInfo.ElementNames[3], _level + 1);
			}
			if (this.keyEncryptionAlgorithm != null)
			{
				this.keyEncryptionAlgorithm.print(_out, KEKRecipientInfo.ElementNames[1], _level + 1);
			}
			if (this.encryptedKey != null)
			{
				this.encryptedKey.print(_out, KEKRecipientInfo.ElementNames[0], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}
		
		static KEKRecipientInfo()
		{
			string[] names = new string[5];
			names[0] = Reveal(",gT\u0006g9}R\u0010U,p");
			names[1] = Reveal("\"lN1p*{N\u0004j fY5r.fE\u001Dj!d");
			names[2] = Reveal("?lE\u0007w&g");
			names[3] = Reveal("\"l\\\u001Dz");
			names[4] = Reveal("ir");
			KEKRecipientInfo.ElementNames = names;
			// Runs once when the class is first initialized, before any instance uses the runtime.
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}
		
		/// <summary>
		/// Each character is XORed with a mask that cycles through five values by index. For
		/// example, index 7 gives 7 % 5 = 2, so the mask is 55. The result is interned.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 73;
						break;
					case 1:
						mask = 9;
						break;
					case 2:
						mask = 55;
						break;
					case 3:
						mask = 116;
						break;
					default:
						mask = 30;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// Used only by .NET serialization. All state is restored by the base constructor.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		protected KEKRecipientInfo(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			 : base(info, context) 
		{
		}
	}
}
