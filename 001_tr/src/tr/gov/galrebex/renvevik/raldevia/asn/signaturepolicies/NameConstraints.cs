/*
 * Reads and writes an ASN.1 value that holds two optional GeneralSubtrees in BER, tagged [0] for
 * permittedSubtrees and [1] for excludedSubtrees. decode clears both fields through init, then
 * reads each tagged element in turn and checks how many bytes it consumed. encode writes the
 * elements back with their tags, and print writes an indented dump using labels from the static
 * array A. The static constructor fills A and passes SignaturePolicyConstants.EncodedData to
 * Asn1Type.setKey.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using global::com.garlabex.asn1j.runtime;
using global::java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class NameConstraints : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public GeneralSubtrees permittedSubtrees;

		public GeneralSubtrees excludedSubtrees;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NameConstraints()
		{
			this.init();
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
			if (flag)
			{
				num = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			else
			{
				num = implicitLength;
			}
			int num2 = num;
			// Clearing both fields first means an element missing from the input leaves its field
			// null instead of keeping a value from an earlier decode.
			this.init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num2);
			IntHolder intHolder = new IntHolder();
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				this.permittedSubtrees = new GeneralSubtrees();
				this.permittedSubtrees.decode(buffer, true, intHolder.value);
				// The bytes consumed by the nested decode must equal the declared element length,
				// except that a length of -9999 skips this check.
				int num3 = buffer.getByteCount() - byteCount;
				if (num3 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, true))
			{
				int byteCount2 = buffer.getByteCount();
				this.excludedSubtrees = new GeneralSubtrees();
				this.excludedSubtrees.decode(buffer, true, intHolder.value);
				int num4 = buffer.getByteCount() - byteCount2;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// A [0] or [1] that is still left after both optional elements have been read means
			// they were repeated or out of order, so decoding fails.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1))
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
			// Each element's content is encoded before its tag, and excluded before permitted, so
			// the buffer fills from the end and the output reads [0] then [1]; the returned count
			// sums content and header bytes.
			if (this.excludedSubtrees != null)
			{
				int num2 = this.excludedSubtrees.encode(buffer, true);
				num2 += buffer.encodeTagAndLength(128, 32, 1, num2);
				num += num2;
			}
			if (this.permittedSubtrees != null)
			{
				int num2 = this.permittedSubtrees.encode(buffer, true);
				num2 += buffer.encodeTagAndLength(128, 32, 0, num2);
				num += num2;
			}
			// The outer tag wraps the total length of both elements; when explicit is false, only
			// the inner elements are written.
			if (flag)
			{
				num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(NameConstraints.A[2]).toString());
			if (this.permittedSubtrees != null)
			{
				this.permittedSubtrees.print(_out, NameConstraints.A[1], _level + 1);
			}
			if (this.excludedSubtrees != null)
			{
				this.excludedSubtrees.print(_out, NameConstraints.A[0], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		public virtual void init()
		{
			this.permittedSubtrees = null;
			this.excludedSubtrees = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NameConstraints(GeneralSubtrees permittedSubtrees_, GeneralSubtrees excludedSubtrees_)
		{
			this.permittedSubtrees = permittedSubtrees_;
			this.excludedSubtrees = excludedSubtrees_;
		}

		/// <summary>
		/// XORs each character with a key that cycles through 8, 16, 6, 3 and 37 by position, then
		/// interns the result. For example, index 7 gives 7 % 5 = 2, so key 6 is used.
		/// </summary>
		private static string Unscramble(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 8;
					break;
				case 1:
					key = 16;
					break;
				case 2:
					key = 6;
					break;
				case 3:
					key = 3;
					break;
				default:
					key = 37;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static NameConstraints()
		{
			string[] array = new string[3];
			array[0] = NameConstraints.Unscramble("mheoPlubPPjdtf@{");
			array[1] = NameConstraints.Unscramble("xutnL|dcgv}rrq@mc");
			array[2] = NameConstraints.Unscramble("(k");
			NameConstraints.A = array;
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[HideFromJava]
		protected NameConstraints(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
