/*
 * Holds a sequence of CertReqMsg values and converts it to and from BER. decode reads messages one
 * after another until the enclosing length is used up, then checks that at least one was read.
 * encode makes the same check, writes the messages from last to first, and adds the outer tag only
 * when explicit is set. The constraint name used in both errors is set once in the static
 * constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	[System.Serializable]
	public class CertReqMessages : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Holds the messages in order. It is null until a constructor or decode sets it, and both
		/// decode and encode reject an array of length zero.
		/// </summary>
		public CertReqMsg[] elements;

		private static readonly string ConstraintName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertReqMessages(CertReqMsg[] elements_)
		{
			this.elements = elements_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertReqMessages()
		{
			this.elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With an explicit tag, matchTag checks for the azl tag and returns the content
			// length; otherwise the caller's implicitLength is used.
			int lengthVal = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			global::java.util.LinkedList linkedList = new global::java.util.LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, lengthVal);
			// The context reports expired once lengthVal bytes have been consumed, so each pass of
			// the loop decodes one tagged CertReqMsg.
			while (!asn1BerDecodeContext.expired())
			{
				CertReqMsg certReqMsg = new CertReqMsg();
				certReqMsg.decode(buffer, true, 0);
				linkedList.add(certReqMsg);
			}
			this.elements = new CertReqMsg[linkedList.size()];
			linkedList.toArray(this.elements);
			if (this.elements.Length < 1)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(CertReqMessages.ConstraintName, (long)this.elements.Length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			if (this.elements.Length < 1)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(CertReqMessages.ConstraintName, (long)this.elements.Length);
			}
			int length = 0;
			// Tag and length are written after their content, so the buffer fills from the back.
			// Starting from the last element keeps the messages in order: with three elements,
			// index 2 is written first and index 0 last.
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				length += this.elements[i].encode(buffer, true);
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertReqMessages(int numRecords)
		{
			// Creates an array of numRecords null slots, which the caller must fill before calling
			// encode.
			this.elements = new CertReqMsg[numRecords];
		}

		public override int getLength()
		{
			return this.elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					// Each message is printed under an indexed name; for example, with _varName
					// "items" the third one is printed as items[2].
					string varName = new global::java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, varName, _level);
				}
			}
		}

		static CertReqMessages()
		{
			// Reveal produces the constraint name that both size checks report.
			CertReqMessages.ConstraintName = CertReqMessages.Reveal("BcYrEI{O1LBa[kH");
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		/// <summary>
		/// XORs each character with one of five keys, picked by its index modulo five, so applying
		/// it twice returns the input; the result is interned.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 39;
						break;
					case 1:
						key = 15;
						break;
					case 2:
						key = 60;
						break;
					case 3:
						key = 31;
						break;
					default:
						key = 32;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Used by .NET serialization; it sets no field itself and passes the data to the base
		/// constructor.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected CertReqMessages(global::System.Runtime.Serialization.SerializationInfo ___0_1, global::System.Runtime.Serialization.StreamingContext ___1_2) : base(___0_1, ___1_2)
		{
		}
	}
}
