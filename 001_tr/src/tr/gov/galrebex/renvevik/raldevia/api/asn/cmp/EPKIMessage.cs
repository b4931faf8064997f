/*
 * Wraps a decoded or newly built CMP PKIMessage, whose header, body, protection bit string and
 * extra certificate list are held in the inherited mObject. The class is built from header and
 * body wrappers or from encoded input, and its setters and getters convert between the library's
 * certificate and byte types and the raw ASN.1 fields. getProtectedPart DER-encodes the header and
 * body into the bytes that the protection value is computed over. getMessageOrigin assembles a
 * readable sender description from the literals table, which the static constructor fills before
 * any member of the class is used.
 */
using System;
using System.Runtime.Serialization;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cmp;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
	[System.Serializable]
	public class EPKIMessage : BaseASNWrapper
	{
		[IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] literals;

		/// <summary>
		/// The body is empty, but calling any static member forces the static constructor to run
		/// first, so this call makes the literals table ready.
		/// </summary>
		public static void EnsureInitialized()
		{
		}

		public EPKIMessage(EPKIHeader header, EPKIBody body)
			: base(new PKIMessage())
		{
			((PKIMessage)mObject).header = (PKIHeader)header.getObject();
			((PKIMessage)mObject).body = (PKIBody)body.getObject();
		}

		public virtual void setSignatureValue(byte[] signature)
		{
			((PKIMessage)mObject).protection = new Asn1BitString(signature.Length * 8, signature);
		}

		public virtual void addExtraCerts(java.util.List extraCerts)
		{
			CMPCertificate[] certificates = new CMPCertificate[extraCerts.size()];
			for (int i = 0; i < extraCerts.size(); i++)
			{
				// Each certificate is wrapped as the CMPCertificate choice with tag 1.
				certificates[i] = new CMPCertificate((byte)1, ((ECertificate)extraCerts.get(i)).getObject());
			}
			PKIMessage message = (PKIMessage)mObject;
			// New certificates are appended after any that are already there: with 2 present and 3
			// added, the result holds 5 in that order.
			if (message.extraCerts != null && message.extraCerts.elements != null && message.extraCerts.elements.Length > 0)
			{
				java.util.List combined = new ArrayList();
				combined.addAll(Arrays.asList(message.extraCerts.elements));
				combined.addAll(Arrays.asList(certificates));
				certificates = (CMPCertificate[])combined.toArray(new CMPCertificate[combined.size()]);
			}
			// If the combined array is empty, extraCerts is not touched, so a null list stays
			// null.
			if (certificates.Length > 0)
			{
				message.extraCerts = new PKIMessage_extraCerts(certificates);
			}
		}

		public EPKIMessage(PKIMessage aObject)
			: base(aObject)
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EPKIMessage(InputStream aStream)
			: base(aStream, new PKIMessage())
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EPKIMessage(byte[] aBytes)
			: base(aBytes, new PKIMessage())
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EPKIMessage(EPKIHeader header, EPKIBody body, byte[] signature, java.util.List extraCerts)
			: this(header, body)
		{
			// This runs after this(header, body) has created the PKIMessage, so both setters write
			// into that message.
			setSignatureValue(signature);
			addExtraCerts(extraCerts);
		}

		public virtual byte[] getSignatureValue()
		{
			return ((PKIMessage)mObject).protection.value;
		}

		public virtual global::java.util.List getExtraCerts()
		{
			global::java.util.List result = new ArrayList();
			// Returns a new list, which is empty when the message has no extra certificates.
			if (((PKIMessage)mObject).extraCerts != null && ((PKIMessage)mObject).extraCerts.elements != null && ((PKIMessage)mObject).extraCerts.elements.Length > 0)
			{
				CMPCertificate[] elements = ((PKIMessage)mObject).extraCerts.elements;
				int count = elements.Length;
				for (int i = 0; i < count; i++)
				{
					CMPCertificate certificate = elements[i];
					result.add(new ECertificate((tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate)certificate.getElement()));
				}
			}
			return result;
		}

		public virtual string getMessageOrigin()
		{
			if (mObject == null || ((PKIMessage)mObject).header == null)
			{
				// Returns an empty string when there is no message or header.
				return "";
			}
			PKIHeader header = ((PKIMessage)mObject).header;
			string origin = literals[2] + new EGeneralName(header.sender);
			if (header.freeText != null)
			{
				origin += literals[0];
				if (header.freeText.elements != null)
				{
					for (int i = 0; i < header.freeText.elements.Length; i++)
					{
						// Each free-text entry is added with its own separator from the literals
						// table.
						origin += literals[4] + header.freeText.elements[i].value;
					}
				}
			}
			if (header.senderKID != null)
			{
				try
				{
					// literals[3] is the charset name used to turn the key id bytes into text. If
					// that charset is not supported, the key id part is dropped and the rest is
					// still returned.
					origin += literals[1] + java.lang.String.newhelper(header.senderKID.value, literals[3]);
				}
				catch (UnsupportedEncodingException)
				{
				}
			}
			return origin;
		}

		public virtual EPKIHeader getHeader()
		{
			return new EPKIHeader(((PKIMessage)mObject).header);
		}

		public virtual EPKIBody getBody()
		{
			return new EPKIBody(((PKIMessage)mObject).body);
		}

		public virtual int getChoiceID()
		{
			return ((PKIMessage)mObject).body.getChoiceID();
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual byte[] getProtectedPart()
		{
			ProtectedPart protectedPart = new ProtectedPart(((PKIMessage)mObject).header, ((PKIMessage)mObject).body);
			Asn1DerEncodeBuffer derEncodeBuffer = new Asn1DerEncodeBuffer();
			protectedPart.encode(derEncodeBuffer);
			return derEncodeBuffer.getMsgCopy();
		}

		private static string Decrypt(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// Each character is XORed with one of five keys chosen by its index mod 5, so
				// index 7 gives 7 % 5 = 2 and uses key 24.
				switch (i % 5)
				{
				case 0:
					key = 14;
					break;
				case 1:
					key = 78;
					break;
				case 2:
					key = 24;
					break;
				case 3:
					key = 44;
					break;
				default:
					key = 45;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// The result is interned, so equal literals share a single string instance.
			return string.Intern(new string(chars));
		}

		static EPKIMessage()
		{
			EPKIMessage.literals = new string[]
			{
				Decrypt("\u0004nUI^o$|MFg\bjIHZ+`X\u0017"),
				Decrypt("\u0004\twBIk<}BD`njIKk<yB^. w\u0016"),
				Decrypt("C+kMGgn\u007FCCj+jIC4"),
				Decrypt("O\u001D[ed"),
				Decrypt("\u0004G")
			};
		}

		/// <summary>
		/// This constructor is used by .NET serialization to rebuild the instance from the
		/// serialized data.
		/// </summary>
		[HideFromJava]
		protected EPKIMessage(SerializationInfo b, StreamingContext c)
			: base(b, c)
		{
		}
	}
}
