/*
 * Holds a certificate template of ten optional fields, each carried under its own context-specific
 * tag [0] to [9], and converts it to and from BER through the Asn1Type runtime. decode first
 * clears every field with init, then reads the tags strictly in ascending order, so a field is set
 * only when its tag appears in that position. encode writes the non-null fields from [9] down to
 * [0] and adds an outer tag only when asked. print walks the same fields for a readable dump,
 * taking its labels from the FieldNames table that the static constructor fills once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	[Serializable]
	public class CertTemplate : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Every field below is optional: null means absent, and encode and print skip null fields.
		/// </summary>
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Version version;

		public Asn1BigInteger serialNumber;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signingAlg;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Name issuer;

		public OptionalValidity validity;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Name subject;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectPublicKeyInfo publicKey;

		public Asn1BitString issuerUID;

		public Asn1BitString subjectUID;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions;

		/// <summary>
		/// Labels used by print, looked up by index; built once in the static constructor.
		/// </summary>
		private static string[] FieldNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertTemplate()
		{
			// Starts with all fields null, the same state decode sets before it reads anything.
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer Asn1Tag.azl tag is matched and its length is taken from
			// the input; otherwise the caller has already consumed the tag and passes the content
			// length in.
			int num = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Clearing first means values from an earlier decode on the same object do not survive
			// when the new input omits those fields.
			init();
			// The context limits reading to num bytes and backs both matchElemTag and expired
			// below.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num);
			IntHolder intHolder = new IntHolder();
			// Class 128 with form 0 is a primitive context tag [0]. matchElemTag puts the
			// element's length in intHolder, and that length is passed as the implicit length
			// because the context tag replaces the inner type's own tag.
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)0, 0, intHolder, true))
			{
				// Bytes consumed are measured around the inner decode and must equal the declared
				// length unless that length is -9999. An inner value shorter or longer than its
				// tag declares therefore throws Asn1InvalidLengthException.
				int byteCount = buffer.getByteCount();
				version = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Version();
				((Asn1Integer)version).decode(buffer, false, intHolder.value);
				int num5 = buffer.getByteCount() - byteCount;
				if (num5 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// serialNumber, issuerUID and subjectUID are decoded without the consumed-length check
			// that the other fields get.
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)0, 1, intHolder, true))
			{
				serialNumber = new Asn1BigInteger();
				serialNumber.decode(buffer, false, intHolder.value);
			}
			// Form 32 marks a constructed element: the six structured fields use it, while [0],
			// [1], [7] and [8] are primitive.
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)32, 2, intHolder, true))
			{
				int byteCount2 = buffer.getByteCount();
				signingAlg = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				signingAlg.decode(buffer, false, intHolder.value);
				int num6 = buffer.getByteCount() - byteCount2;
				if (num6 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)32, 3, intHolder, true))
			{
				int byteCount3 = buffer.getByteCount();
				issuer = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Name();
				issuer.decode(buffer, false, intHolder.value);
				int num7 = buffer.getByteCount() - byteCount3;
				if (num7 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)32, 4, intHolder, true))
			{
				int byteCount4 = buffer.getByteCount();
				validity = new OptionalValidity();
				validity.decode(buffer, false, intHolder.value);
				int num8 = buffer.getByteCount() - byteCount4;
				if (num8 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)32, 5, intHolder, true))
			{
				int byteCount5 = buffer.getByteCount();
				subject = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Name();
				subject.decode(buffer, false, intHolder.value);
				int num9 = buffer.getByteCount() - byteCount5;
				if (num9 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)32, 6, intHolder, true))
			{
				int byteCount6 = buffer.getByteCount();
				publicKey = new tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectPublicKeyInfo();
				publicKey.decode(buffer, false, intHolder.value);
				int num10 = buffer.getByteCount() - byteCount6;
				if (num10 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)0, 7, intHolder, true))
			{
				issuerUID = new Asn1BitString();
				issuerUID.decode(buffer, false, intHolder.value);
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)0, 8, intHolder, true))
			{
				subjectUID = new Asn1BitString();
				subjectUID.decode(buffer, false, intHolder.value);
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)32, 9, intHolder, true))
			{
				int byteCount7 = buffer.getByteCount();
				extensions = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions();
				extensions.decode(buffer, false, intHolder.value);
				int num11 = buffer.getByteCount() - byteCount7;
				if (num11 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// Leftover content may hold one of the ten tags that was passed over because it came
			// after a later tag. Example: with [3] then [2] in the input, issuer is taken at [3],
			// tags [4] to [9] do not match, and the peek finds [2], so Asn1SeqOrderException is
			// thrown. This method does not reject any other leftover tag.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag val8 = buffer.peekTag();
				if (val8.equals((short)128, (short)0, 0) || val8.equals((short)128, (short)0, 1) || val8.equals((short)128, (short)32, 2) || val8.equals((short)128, (short)32, 3) || val8.equals((short)128, (short)32, 4) || val8.equals((short)128, (short)32, 5) || val8.equals((short)128, (short)32, 6) || val8.equals((short)128, (short)0, 7) || val8.equals((short)128, (short)0, 8) || val8.equals((short)128, (short)32, 9))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// num is 1 when an outer tag must be added, 0 otherwise.
			int num = @explicit ? 1 : 0;
			int num2 = 0;
			// Fields go from [9] down to [0], the reverse of decode's order. Each content is
			// encoded first, so its length is known when encodeTagAndLength writes that element's
			// header.
			if (extensions != null)
			{
				int num3 = extensions.encode(buffer, false);
				int num4 = buffer.encodeTagAndLength((short)128, (short)32, 9, num3);
				// Content and header bytes are added to the running total; for example, 5 content
				// bytes with a 2-byte header add 7.
				int num5 = num3 + num4;
				num2 += num5;
			}
			if (subjectUID != null)
			{
				int num6 = subjectUID.encode(buffer, false);
				int num7 = buffer.encodeTagAndLength((short)128, (short)0, 8, num6);
				int num8 = num6 + num7;
				num2 += num8;
			}
			if (issuerUID != null)
			{
				int num9 = issuerUID.encode(buffer, false);
				int num10 = buffer.encodeTagAndLength((short)128, (short)0, 7, num9);
				int num11 = num9 + num10;
				num2 += num11;
			}
			if (publicKey != null)
			{
				int num12 = publicKey.encode(buffer, false);
				int num13 = buffer.encodeTagAndLength((short)128, (short)32, 6, num12);
				int num14 = num12 + num13;
				num2 += num14;
			}
			if (subject != null)
			{
				int num15 = subject.encode(buffer, false);
				int num16 = buffer.encodeTagAndLength((short)128, (short)32, 5, num15);
				int num17 = num15 + num16;
				num2 += num17;
			}
			if (validity != null)
			{
				int num18 = validity.encode(buffer, false);
				int num19 = buffer.encodeTagAndLength((short)128, (short)32, 4, num18);
				int num20 = num18 + num19;
				num2 += num20;
			}
			if (issuer != null)
			{
				int num21 = issuer.encode(buffer, false);
				int num22 = buffer.encodeTagAndLength((short)128, (short)32, 3, num21);
				int num23 = num21 + num22;
				num2 += num23;
			}
			if (signingAlg != null)
			{
				int num24 = signingAlg.encode(buffer, false);
				int num25 = buffer.encodeTagAndLength((short)128, (short)32, 2, num24);
				int num26 = num24 + num25;
				num2 += num26;
			}
			if (serialNumber != null)
			{
				int num27 = serialNumber.encode(buffer, false);
				int num28 = buffer.encodeTagAndLength((short)128, (short)0, 1, num27);
				int num29 = num27 + num28;
				num2 += num29;
			}
			if (version != null)
			{
				// Version is encoded through its Asn1Integer base, matching how decode reads it.
				int num30 = ((Asn1Integer)version).encode(buffer, false);
				int num31 = buffer.encodeTagAndLength((short)128, (short)0, 0, num30);
				int num32 = num30 + num31;
				num2 += num32;
			}
			// The outer tag covers the summed length of all written elements, and its header bytes
			// are counted in the return value only for explicit encoding.
			if (num != 0)
			{
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Writes the variable name followed by the FieldNames[1] label as the opening line;
			// the closing brace is printed at the same indent level.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(FieldNames[1]).toString());
			if (version != null)
			{
				// Each present field prints one level deeper under the FieldNames label at the
				// index shown. These indexes do not follow field order, so a new field needs a
				// label placed at whatever index its print call uses.
				version.print(_out, FieldNames[0], _level + 1);
			}
			if (serialNumber != null)
			{
				serialNumber.print(_out, FieldNames[3], _level + 1);
			}
			if (signingAlg != null)
			{
				signingAlg.print(_out, FieldNames[7], _level + 1);
			}
			if (issuer != null)
			{
				issuer.print(_out, FieldNames[10], _level + 1);
			}
			if (validity != null)
			{
				validity.print(_out, FieldNames[8], _level + 1);
			}
			if (subject != null)
			{
				subject.print(_out, FieldNames[2], _level + 1);
			}
			if (publicKey != null)
			{
				publicKey.print(_out, FieldNames[6], _level + 1);
			}
			if (issuerUID != null)
			{
				issuerUID.print(_out, FieldNames[5], _level + 1);
			}
			if (subjectUID != null)
			{
				subjectUID.print(_out, FieldNames[4], _level + 1);
			}
			if (extensions != null)
			{
				extensions.print(_out, FieldNames[9], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Sets every field to null. decode calls this virtual method, so a subclass that overrides
		/// it changes the state decode starts from.
		/// </summary>
		public virtual void init()
		{
			version = null;
			serialNumber = null;
			signingAlg = null;
			issuer = null;
			validity = null;
			subject = null;
			publicKey = null;
			issuerUID = null;
			subjectUID = null;
			extensions = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertTemplate(tr.gov.galrebex.renvevik.raldevia.asn.x509.Version version_, Asn1BigInteger serialNumber_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signingAlg_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Name issuer_, OptionalValidity validity_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Name subject_, tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectPublicKeyInfo publicKey_, Asn1BitString issuerUID_, Asn1BitString subjectUID_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions_)
		{
			// Stores the arguments as given; any of them may be null to leave that field out of
			// encoding and printing.
			version = version_;
			serialNumber = serialNumber_;
			signingAlg = signingAlg_;
			issuer = issuer_;
			validity = validity_;
			subject = subject_;
			publicKey = publicKey_;
			issuerUID = issuerUID_;
			subjectUID = subjectUID_;
			extensions = extensions_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertTemplate(long version_, Asn1BigInteger serialNumber_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signingAlg_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Name issuer_, OptionalValidity validity_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Name subject_, tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectPublicKeyInfo publicKey_, Asn1BitString issuerUID_, Asn1BitString subjectUID_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions_)
		{
			// Wraps the raw number in a new Version, so version is never null when this
			// constructor is used.
			version = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Version(version_);
			serialNumber = serialNumber_;
			signingAlg = signingAlg_;
			issuer = issuer_;
			validity = validity_;
			subject = subject_;
			publicKey = publicKey_;
			issuerUID = issuerUID_;
			subjectUID = subjectUID_;
			extensions = extensions_;
		}

		private static string Unscramble(string value)
		{
			// Each character is XORed with a value chosen by its index modulo 5, so the key
			// repeats every five characters. Because XOR undoes itself, running the routine twice
			// returns the input; the result is interned before it is returned.
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 116;
						break;
					case 1:
						key = 61;
						break;
					case 2:
						key = 121;
						break;
					case 3:
						key = 80;
						break;
					default:
						key = 61;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static CertTemplate()
		{
			// Entries fill FieldNames in index order and must stay aligned with the indexes print
			// looks up.
			FieldNames = new string[]
			{
				Unscramble("\u0002X\u000B#T\u001BS"),
				Unscramble("TF"),
				Unscramble("\u0007H\u001B:X\u0017I"),
				Unscramble(""),
				Unscramble(""),
				Unscramble(""),
				Unscramble(""),
				Unscramble(""),
				Unscramble(""),
				Unscramble(""),
				Unscramble("\u001DN\n%X\u0006")
			};
			// setKey receives CrmfKeyMaterial.KeyBytes once, when the type first initializes,
			// after FieldNames has been built.
			setKey(CrmfKeyMaterial.KeyBytes);
		}

		/// <summary>
		/// The deserialization constructor passes the serialization data to the base constructor
		/// and sets no fields itself.
		/// </summary>
		[HideFromJava]
		protected CertTemplate(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
