/*
 * Holds a status-info SEQUENCE with a required status and optional free-text and failure-info
 * fields, and converts it to and from BER. decode reads the elements in their fixed order, encode
 * writes them last-to-first into the buffer, and print dumps them by name. Field names come from a
 * static label table that the static constructor fills before the type is first used.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp
{
	[Serializable]
	public class PKIStatusInfo : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		
		public PKIStatus status;
		
		public tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIFreeText statusString;
		
		public PKIFailureInfo failInfo;

		/// <summary>
		/// Field names used in missing-field exceptions and in print output; filled once by the
		/// static constructor.
		/// </summary>
		private static readonly string[] Labels;

		static PKIStatusInfo()
		{
			string[] labels = new string[4];
			labels[0] = Unscramble("OBtftO");
			labels[1] = Unscramble("ZW|~HRPz");
			labels[2] = Unscramble("OBtftOea`hRQ");
			labels[3] = Unscramble("\u001CM");
			Labels = labels;
			// Besides building the labels, the static constructor hands ByteTable.DefaultKey to
			// the runtime through Asn1Type.setKey.
			com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.ByteTable.DefaultKey);
		}

		/// <summary>
		/// XORs each character with a mask picked by its position modulo 5, cycling 60, 54, 21, 18,
		/// 1, so indexes 0 and 5 both use 60. The result is interned, so equal labels share one
		/// string instance.
		/// </summary>
		private static string Unscramble(string value)
		{
			char[] chars = value.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 60;
					break;
				case 1:
					mask = 54;
					break;
				case 2:
					mask = 21;
					break;
				case 3:
					mask = 18;
					break;
				default:
					mask = 1;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Clears all three fields so that decoding into a reused instance keeps no value from an
		/// earlier decode.
		/// </summary>
		public virtual void ResetFields()
		{
			status = null;
			statusString = null;
			failInfo = null;
		}

		public PKIStatusInfo()
		{
			ResetFields();
		}

		public PKIStatusInfo(PKIStatus status_, tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIFreeText statusString_, PKIFailureInfo failInfo_)
		{
			status = status_;
			statusString = statusString_;
			failInfo = failInfo_;
		}

		public PKIStatusInfo(PKIStatus status_)
		{
			status = status_;
		}

		public PKIStatusInfo(long status_, tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIFreeText statusString_, PKIFailureInfo failInfo_)
		{
			status = new PKIStatus(status_);
			statusString = statusString_;
			failInfo = failInfo_;
		}

		public PKIStatusInfo(long status_)
		{
			status = new PKIStatus(status_);
		}

		[IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the SEQUENCE tag is matched here and its length is used. Otherwise
			// the caller has already read the tag and passes the content length.
			int length = @explicit ? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength;
			ResetFields();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			com.garlabex.asn1j.runtime.IntHolder intHolder = new com.garlabex.asn1j.runtime.IntHolder();
			// The status must come first as a universal INTEGER (tag 2). If it is absent, decoding
			// fails and names the status label.
			if (asn1BerDecodeContext.matchElemTag((short)0, (short)0, 2, intHolder, false))
			{
				status = new PKIStatus();
				status.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[0]);
			}
			// The free text is matched as a constructed SEQUENCE (tag 16) and the failure info as
			// a BIT STRING (tag 3). Both are optional, so a missing one stays null.
			if (asn1BerDecodeContext.matchElemTag((short)0, (short)32, 16, intHolder, false))
			{
				statusString = new tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIFreeText();
				statusString.decode(buffer, true, intHolder.value);
			}
			if (asn1BerDecodeContext.matchElemTag((short)0, (short)0, 3, intHolder, false))
			{
				failInfo = new PKIFailureInfo();
				failInfo.decode(buffer, true, intHolder.value);
			}
			if (asn1BerDecodeContext.expired())
			{
				return;
			}
			com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
			// When content remains and the next tag is one of the three field tags, a field is
			// repeated or out of order. Any other tag is left unread.
			if (asn1Tag.equals((short)0, (short)0, 2) || asn1Tag.equals((short)0, (short)32, 16) || asn1Tag.equals((short)0, (short)0, 3))
			{
				throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
			}
		}

		[IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;
			int elementLength;
			// Fields are written in reverse order and their lengths summed, so the SEQUENCE header
			// written last covers all of them.
			if (failInfo != null)
			{
				elementLength = failInfo.encode(buffer, true);
				totalLength += elementLength;
			}
			if (statusString != null)
			{
				elementLength = statusString.encode(buffer, true);
				totalLength += elementLength;
			}
			if (status != null)
			{
				elementLength = status.encode(buffer, true);
				totalLength += elementLength;
			}
			else
			{
				// The status is required, so encoding stops with an exception when it is null.
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[0]);
			}
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, totalLength);
			}
			return totalLength;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints a header line, then each non-null field one level deeper, then a closing
			// brace at the original indent.
			_out.println(new java.lang.StringBuilder().append(_varName).append(Labels[3]).toString());
			if (status != null)
			{
				status.print(_out, Labels[0], _level + 1);
			}
			if (statusString != null)
			{
				statusString.print(_out, Labels[2], _level + 1);
			}
			if (failInfo != null)
			{
				failInfo.print(_out, Labels[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		[IKVM.Attributes.HideFromJava]
		protected PKIStatusInfo(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		public static void InitStatics()
		{
		}
	}
}
