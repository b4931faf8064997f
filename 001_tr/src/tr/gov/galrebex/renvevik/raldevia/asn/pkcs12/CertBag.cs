/*
 * Models a two-field ASN.1 SEQUENCE holding an object identifier (certId) and an open-type value
 * (certValue), and converts it to and from BER. decode reads certId as a universal tag 6 element,
 * then certValue wrapped in a constructed context tag [0], and rejects another identifier that
 * follows. encode writes the same two fields and requires both to be set, while print dumps them
 * as an indented block. The static constructor fills ElementNames through Unscramble, which these
 * methods use as labels, and then hands Pkcs12ByteData.Bytes to Asn1Type.setKey.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	[Serializable]
	public class CertBag : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier certId;

		public Asn1OpenType certValue;

		/// <summary>
		/// Labels used by index: index 0 names certId in errors and print, index 2 names certValue,
		/// and index 1 is appended to the variable name in print's header line.
		/// </summary>
		private static readonly string[] ElementNames;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitMetadata()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertBag()
		{
			this.ResetFields();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertBag(Asn1ObjectIdentifier certId_, Asn1OpenType certValue_)
		{
			this.certId = certId_;
			this.certValue = certValue_;
		}

		public virtual void ResetFields()
		{
			this.certId = null;
			this.certValue = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertBag(int[] certId_, Asn1OpenType certValue_)
		{
			// Builds the identifier from its arc array; passing {1, 2, 3}, for example, stores an
			// identifier with three arcs.
			this.certId = new Asn1ObjectIdentifier(certId_);
			this.certValue = certValue_;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer tag must match Asn1Tag.azl and its length bounds the
			// context; otherwise the caller supplies the length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Clears both fields first, so a decode that throws partway leaves nulls rather than
			// values from an earlier decode.
			this.ResetFields();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();

			// Class 0, form 0, number 6 is a universal primitive OBJECT IDENTIFIER; certId is
			// required, so its absence throws.
			if (!context.matchElemTag(0, 0, 6, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, CertBag.ElementNames[0]);
			}
			this.certId = new Asn1ObjectIdentifier();
			this.certId.decode(buffer, true, elemLength.value);

			// Class 128 with form 32 is a constructed context-specific [0] tag wrapping certValue;
			// the inner value carries its own tag, hence explicit true and length 0.
			if (!context.matchElemTag(128, 32, 0, elemLength, true))
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			this.certValue = new Asn1OpenType();
			this.certValue.decode(buffer, true, 0);
			// When the wrapper length comes back as -9999, a closing Asn1Tag.azk tag follows the
			// value and is consumed here.
			if (elemLength.value == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}

			// Leftover content that starts with another identifier tag means elements are out of
			// order; other trailing content is left unread.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6))
				{
					throw new Asn1SeqOrderException();
				}
			}

			// Same closing-tag rule as for the wrapper, applied to the outer tag read at the
			// start.
			if (@explicit && length == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			// certValue is encoded before certId, the reverse of decode's order, and each part's
			// length is added into num.
			if (this.certValue == null)
			{
				throw new Asn1MissingRequiredException(CertBag.ElementNames[2]);
			}
			int num2 = this.certValue.encode(buffer, true);
			// Adds the [0] header around the value; a 20-byte value gains a 2-byte BER short-form
			// header, giving num2 = 22.
			num2 += buffer.encodeTagAndLength(128, 32, 0, num2);
			num += num2;

			if (this.certId == null)
			{
				throw new Asn1MissingRequiredException(CertBag.ElementNames[0]);
			}
			num2 = this.certId.encode(buffer, true);
			num += num2;

			if (@explicit)
			{
				// The outer header is written only when explicit; continuing the example with an
				// 11-byte certId, 33 bytes gain 2 more for 35.
				num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(CertBag.ElementNames[1]).toString());
			if (this.certId != null)
			{
				this.certId.print(_out, CertBag.ElementNames[0], _level + 1);
			}
			if (this.certValue != null)
			{
				this.certValue.print(_out, CertBag.ElementNames[2], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		static CertBag()
		{
			CertBag.ElementNames = new string[]
			{
				CertBag.Unscramble("IpI\u0002&N"),
				CertBag.Unscramble("\nn"),
				CertBag.Unscramble("IpI\u00029KyN\u0013")
			};
			// Runs after ElementNames is filled, passing the shared byte table to the base type's
			// setKey.
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}

		/// <summary>
		/// XORs each char with a mask cycling every five positions (42, 21, 59, 118, 111), then
		/// interns the result so equal labels share one instance.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 42;
					break;
				case 1:
					mask = 21;
					break;
				case 2:
					mask = 59;
					break;
				case 3:
					mask = 118;
					break;
				default:
					mask = 111;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected CertBag(SerializationInfo A_0, StreamingContext A_1) : base(A_0, A_1)
		{
		}
	}
}
