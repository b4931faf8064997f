/*
 * Holds and BER-codes a PKCS#12 MAC data sequence: a DigestInfo, a salt octet string and an
 * optional iteration count that falls back to 1. decode reads the three elements in that order
 * from a length-bounded context. encode writes them last to first and then adds the outer sequence
 * tag and length. A static constructor builds the field-name table used by exceptions and print,
 * and passes a key to Asn1Type before any instance exists.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	[Serializable]
	public  class MacData : Asn1Type
	{
		// Base type: DigestInfo
		public DigestInfo mac;

		// Base type: OCTET_STRING
		public Asn1OctetString macSalt;

		// Base type: INTEGER
		public Asn1Integer iterations;

		public MacData()
		{
			// init leaves mac and macSalt null, so encode throws until both are assigned.
			this.init();
		}

		public MacData(DigestInfo mac_, byte[] macSalt_, long iterations_)
		{
			this.mac = mac_;
			this.macSalt = new Asn1OctetString(macSalt_);
			this.iterations = new Asn1Integer(iterations_);
		}

		public virtual void init()
		{
			this.mac = null;
			this.macSalt = null;
			// This default survives decoding when no INTEGER element is present, because decode
			// calls init first.
			this.iterations = new Asn1Integer(1L);
		}

		/// <summary>
		/// Passing null for iterations makes encode leave the count out entirely.
		/// </summary>
		public MacData(DigestInfo mac_, Asn1OctetString macSalt_, Asn1Integer iterations_)
		{
			this.mac = mac_;
			this.macSalt = macSalt_;
			this.iterations = iterations_;
		}

		public MacData(DigestInfo mac_, Asn1OctetString macSalt_)
		{
			this.mac = mac_;
			this.macSalt = macSalt_;
			this.iterations = new Asn1Integer(1L);
		}

		public MacData(DigestInfo mac_, byte[] macSalt_)
		{
			this.mac = mac_;
			this.macSalt = new Asn1OctetString(macSalt_);
			this.iterations = new Asn1Integer(1L);
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging the outer SEQUENCE tag is consumed here and its length bounds
			// the context; otherwise the caller's implicitLength is used.
			int elemLength = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			this.init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, elemLength);
			IntHolder intHolder = new IntHolder();

			// Arguments are class, form and tag number: 32 marks constructed form and 16 the
			// universal SEQUENCE tag that a DigestInfo carries.
			if (context.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.mac = new DigestInfo();
				this.mac.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, MacData.elementNames[1]);
			}

			if (context.matchElemTag(0, 0, 4, intHolder, false))
			{
				this.macSalt = new Asn1OctetString();
				this.macSalt.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, MacData.elementNames[0]);
			}

			// A missing INTEGER is not an error, so iterations keeps the 1 set by init.
			if (context.matchElemTag(0, 0, 2, intHolder, false))
			{
				this.iterations = new Asn1Integer();
				this.iterations.decode(buffer, true, intHolder.value);
			}

			// A leftover element with one of the three field tags means a repeated or misordered
			// field; any other trailing tag is not rejected here.
			if (!context.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 4) || asn1Tag.equals(0, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}

			// For explicit decoding with a length of -9999, one more matchTag against Asn1Tag.azk
			// is read to finish the element.
			if (@explicit && elemLength == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Each encode call returns its own byte count, so the total covers all content before
			// the outer length is written; fields go last to first because the tag comes after its
			// contents.
			int num = 0;
			if (this.iterations != null)
			{
				num += this.iterations.encode(buffer, true);
			}
			if (this.macSalt == null)
			{
				throw new Asn1MissingRequiredException(MacData.elementNames[0]);
			}
			num += this.macSalt.encode(buffer, true);
			if (this.mac == null)
			{
				throw new Asn1MissingRequiredException(MacData.elementNames[1]);
			}
			num += this.mac.encode(buffer, true);
			if (@explicit)
			{
				num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}

		public override void print(PrintStream @out, string varName, int level)
		{
			this.indent(@out, level);
			// The header line joins the variable name with elementNames[3] and is closed by the
			// brace printed at the end.
			@out.println(new java.lang.StringBuilder().append(varName).append(MacData.elementNames[3]).toString());
			if (this.mac != null)
			{
				this.mac.print(@out, MacData.elementNames[1], level + 1);
			}
			if (this.macSalt != null)
			{
				this.macSalt.print(@out, MacData.elementNames[0], level + 1);
			}
			if (this.iterations != null)
			{
				this.iterations.print(@out, MacData.elementNames[2], level + 1);
			}
			this.indent(@out, level);
			@out.println("}");
		}

		private static string[] elementNames;

		private const long serialVersionUID = 55L;

		static MacData()
		{
			MacData.elementNames = new string[]
			{
				MacData.DecodeName(""),
				MacData.DecodeName("'\u007F\u0012"),
				MacData.DecodeName("#j\u0014&V>w\u001E:D"),
				MacData.DecodeName("je")
			};
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}

		private static string DecodeName(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				// The key cycles with index modulo 5, so the sixth character reuses the first key;
				// XOR with the same key undoes itself.
				switch (index % 5)
				{
				case 0:
					key = 74;
					break;
				case 1:
					key = 30;
					break;
				case 2:
					key = 113;
					break;
				case 3:
					key = 84;
					break;
				default:
					key = 55;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			// Interning makes equal decoded names share one string instance.
			return string.Intern(new string(chars));
		}

		public static void PrepareStatics()
		{
		}

		protected MacData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
