/*
 * Holds one certificate identifier, made of a required hash octet string and an optional
 * IssuerSerial, and converts it to and from BER. decode clears the fields through init and reads
 * the hash. It reads the issuer-serial only if a SEQUENCE tag follows, and rejects either tag
 * appearing again afterwards. encode writes the fields last to first and adds the outer tag when
 * explicit. print and the missing-field errors take their labels from FieldNames, which the static
 * initializer fills through Decode.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class ESSCertID : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Required: encode throws if it is null, and decode throws if the first element is not an
		/// OCTET STRING.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1OctetString certHash;
		/// <summary>
		/// Optional: when null, encode leaves it out and print skips it.
		/// </summary>
		public IssuerSerial issuerSerial;
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static string[] FieldNames;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeTypeData()
		{
		}
		/// <summary>
		/// decode calls this first, so an issuer-serial from an earlier decode does not survive
		/// input that omits it.
		/// </summary>
		public virtual void init()
		{
			this.certHash = null;
			this.issuerSerial = null;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ESSCertID()
		{
			init();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ESSCertID(global::com.garlabex.asn1j.runtime.Asn1OctetString certHash_, IssuerSerial issuerSerial_)
		{
			this.certHash = certHash_;
			this.issuerSerial = issuerSerial_;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ESSCertID(global::com.garlabex.asn1j.runtime.Asn1OctetString certHash_)
		{
			this.certHash = certHash_;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ESSCertID(byte[] certHash_, IssuerSerial issuerSerial_)
		{
			this.certHash = new global::com.garlabex.asn1j.runtime.Asn1OctetString(certHash_);
			this.issuerSerial = issuerSerial_;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ESSCertID(byte[] certHash_)
		{
			this.certHash = new global::com.garlabex.asn1j.runtime.Asn1OctetString(certHash_);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer tag Asn1Tag.azl, the one encode writes, is matched and
			// its length used. Otherwise the caller's implicitLength bounds the contents.
			int length = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
				: implicitLength;
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder elementLength = new global::com.garlabex.asn1j.runtime.IntHolder();

			// Universal primitive tag 4 is OCTET STRING. It must come first, so any other element
			// here is reported as a missing FieldNames[0].
			if (!context.matchElemTag((short)0, (short)0, 4, elementLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, FieldNames[0]);
			}
			certHash = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
			certHash.decode(buffer, true, elementLength.value);

			// Universal constructed tag 16 is SEQUENCE. If none follows, issuerSerial stays null
			// from init.
			if (context.matchElemTag((short)0, (short)32, 16, elementLength, false))
			{
				issuerSerial = new IssuerSerial();
				issuerSerial.decode(buffer, true, elementLength.value);
			}

			// Remaining contents that begin with another OCTET STRING or SEQUENCE mean a repeated
			// or out-of-order field. Other trailing tags are not rejected here.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals((short)0, (short)0, 4) || nextTag.equals((short)0, (short)32, 16))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}

			// When the explicit length came back as -9999, the closing tag Asn1Tag.azk is also
			// consumed.
			if (@explicit && length == -9999)
			{
				global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azk);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Each encode call returns its byte count. For example, 30 bytes of issuerSerial plus
			// 22 of certHash give 52, and explicit then adds the tag-and-length bytes to the total
			// returned.
			int length = 0;
			if (issuerSerial != null)
			{
				length += issuerSerial.encode(buffer, true);
			}
			// This check runs after issuerSerial has already been written to the buffer.
			if (certHash == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(FieldNames[0]);
			}
			length += certHash.encode(buffer, true);
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
			}
			return length;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(FieldNames[1]).toString());
			if (certHash != null)
			{
				certHash.print(_out, FieldNames[0], _level + 1);
			}
			if (issuerSerial != null)
			{
				issuerSerial.print(_out, FieldNames[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		/// <summary>
		/// Cycles through five fixed values by index. For example, index 7 gives 7 % 5 = 2, which
		/// returns 96.
		/// </summary>
		private static int KeyAt(int index)
		{
			switch (index % 5)
			{
				case 0:
					return 64;
				case 1:
					return 14;
				case 2:
					return 96;
				case 3:
					return 5;
				default:
					return 90;
			}
		}
		/// <summary>
		/// XORs each char with KeyAt of its position, so applying it twice restores the input. The
		/// result is interned, so equal labels share one string instance.
		/// </summary>
		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ KeyAt(i));
			}
			return string.Intern(new string(chars));
		}
		/// <summary>
		/// Runs once before first use, so FieldNames is filled before decode, encode or print index
		/// it. It then sets the Asn1Type key to CmsConstants.DefaultKey.
		/// </summary>
		static ESSCertID()
		{
			string[] names = new string[3];
			names[0] = Decode("");
			names[1] = Decode("`u");
			names[2] = Decode(")}\u0013p?2]\u0005w3!b");
			FieldNames = names;
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.CmsConstants.DefaultKey);
		}
		[IKVM.Attributes.HideFromJavaAttribute]
		protected ESSCertID(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
