/*
 * Models an ASN.1 sequence of a required object identifier and an optional open-type value, and
 * converts it to and from BER. Decoding reads the outer tag and length, then the identifier, then
 * the open value if content remains. Encoding writes the fields last-first, then the outer tag and
 * length, and returns the summed length. FieldNames supplies the names used in errors and printed
 * output.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
	[Serializable]
	public class QCStatement : Asn1Type
	{
		private const long serialVersionUID = 55L;

		[HideFromJava]
		protected QCStatement(SerializationInfo d, StreamingContext e) : base(d, e)
		{
		}

		public Asn1ObjectIdentifier statementId;

		public Asn1OpenType statementInfo;

		/// <summary>
		/// Static, so one value applies to every instance and to QCStatements. A nonzero value
		/// makes decode and encode throw after the identifier.
		/// </summary>
		public static int IterationFlag;

		/// <summary>
		/// Index 0 names the identifier and index 1 the open value. Index 2 is appended to the
		/// variable name on print's header line.
		/// </summary>
		private static string[] FieldNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitStatics()
		{
		}

		static QCStatement()
		{
			FieldNames = new string[]
			{
				DecodeFieldName(""),
				DecodeFieldName(""),
				DecodeFieldName("J\u0006")
			};
			Asn1Type.setKey(ByteTable.Data);
		}

		/// <summary>
		/// XORs each character with a key picked by its position modulo 5, then interns the result
		/// so equal names share one string.
		/// </summary>
		private static string DecodeFieldName(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 106;
					break;
				case 1:
					key = 125;
					break;
				case 2:
					key = 44;
					break;
				case 3:
					key = 80;
					break;
				default:
					key = 9;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QCStatement()
		{
			this.init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QCStatement(int[] statementId_, Asn1OpenType statementInfo_)
		{
			this.statementId = new Asn1ObjectIdentifier(statementId_);
			this.statementInfo = statementInfo_;
		}

		/// <summary>
		/// Leaves statementInfo null, so encode emits only the identifier.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public QCStatement(int[] statementId_)
		{
			this.statementId = new Asn1ObjectIdentifier(statementId_);
		}

		/// <summary>
		/// Decode calls this first, so a reused instance keeps nothing from an earlier decode.
		/// </summary>
		public virtual void init()
		{
			this.statementId = null;
			this.statementInfo = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QCStatement(Asn1ObjectIdentifier statementId_, Asn1OpenType statementInfo_)
		{
			this.statementId = statementId_;
			this.statementInfo = statementInfo_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QCStatement(Asn1ObjectIdentifier statementId_)
		{
			this.statementId = statementId_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool flag = @explicit;
			int num;
			// With explicit set, the Asn1Tag.azl tag is matched and the length is read from the
			// buffer. Otherwise the caller's implicitLength is taken as the content length.
			if (flag)
			{
				num = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			else
			{
				num = implicitLength;
			}
			int len = num;
			this.init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, len);
			IntHolder intHolder = new IntHolder();
			// The first element must have universal class, primitive form and tag number 6, the
			// ASN.1 OBJECT IDENTIFIER tag. Otherwise the identifier is reported missing.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, FieldNames[0]);
			}
			this.statementId = new Asn1ObjectIdentifier();
			this.statementId.decode(buffer, true, intHolder.value);
			if (IterationFlag != 0)
			{
				throw new Asn1MissingRequiredException(buffer, FieldNames[0]);
			}
			// The open value is read only while content remains. Otherwise it stays null from
			// init.
			if (!asn1BerDecodeContext.expired())
			{
				this.statementInfo = new Asn1OpenType();
				this.statementInfo.decode(buffer, true, 0);
			}
			// Leftover content that starts with another object identifier raises a sequence-order
			// error.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool flag = @explicit;
			int num = 0;
			// statementInfo is written before statementId. A null statementInfo is omitted, while
			// a null statementId throws.
			if (this.statementInfo != null)
			{
				num += this.statementInfo.encode(buffer, true);
			}
			if (this.statementId == null)
			{
				throw new Asn1MissingRequiredException(FieldNames[0]);
			}
			int num2 = num + this.statementId.encode(buffer, true);
			if (IterationFlag == 0)
			{
				// In explicit mode the header covers num2 content bytes; for example, 12 content
				// bytes with a 2-byte header returns 14.
				if (flag)
				{
					num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
				}
				return num2;
			}
			throw new Asn1MissingRequiredException(FieldNames[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// Prints a header line, then each present field one level deeper, then a closing brace
			// at the original level.
			this.indent(_out, _level);
			_out.println(_varName + FieldNames[2]);
			if (this.statementId != null)
			{
				this.statementId.print(_out, FieldNames[0], _level + 1);
			}
			if (this.statementInfo != null)
			{
				this.statementInfo.print(_out, FieldNames[1], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}
	}
}
