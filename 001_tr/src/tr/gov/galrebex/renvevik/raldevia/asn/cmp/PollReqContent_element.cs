/*
 * Models one poll request entry: a SEQUENCE that holds a single required INTEGER, coded in BER.
 * decode clears the field, requires a universal INTEGER tag (class 0, form 0, number 2), and
 * decodes it. It raises a missing-required error when the INTEGER is absent and an order error
 * when a second INTEGER follows. encode rejects a null field; otherwise it writes the integer and,
 * when explicit, the SEQUENCE tag and length. The static table A supplies the label used in print
 * and the field name used in both errors and output.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class PollReqContent_element : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1Integer certReqId;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		static PollReqContent_element()
		{
			// Built once when the class loads: index 0 is appended to the variable name in print,
			// and index 1 names the field in errors and output.
			A = new string[]
			{
				DecodeText("pn"),
				DecodeText("3p\u000B\u000C\\5d0\u001C")
			};
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		private static string DecodeText(string s)
		{
			char[] chars = s.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// XORs each char with one of five fixed values, picked by the index modulo 5; for
				// example, index 7 gives 7 % 5 = 2 and so uses 121. The result is interned, so
				// equal texts share one instance.
				chars[i] = (char)(chars[i] ^ ((i % 5) switch
				{
					0 => 80, 
					1 => 21, 
					2 => 121, 
					3 => 120, 
					_ => 14, 
				}));
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PollReqContent_element()
		{
			// Because init leaves certReqId null, a default instance fails encode until the field
			// is set.
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PollReqContent_element(long certReqId_)
		{
			certReqId = new Asn1Integer(certReqId_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int len = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			// Clearing the field first means that when the INTEGER is missing, decode leaves null
			// rather than an earlier value.
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, len);
			IntHolder intHolder = new IntHolder();
			// Class 0, form 0, number 2 is the universal INTEGER tag; when it matches, intHolder
			// receives that element's length.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, A[1]);
			}
			certReqId = new Asn1Integer();
			certReqId.decode(buffer, true, intHolder.value);
			if (CMPCertificate.SkipLoopCheck)
			{
				throw new Asn1MissingRequiredException(buffer, A[1]);
			}
			// Leftover content may not start with another INTEGER; this check rejects no other
			// trailing tag.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int len = 0;
			// The field is required, so a null value throws instead of producing an empty
			// SEQUENCE.
			if (certReqId != null)
			{
				int elementLength = certReqId.encode(buffer, true);
				len += elementLength;
				if (CMPCertificate.SkipLoopCheck)
				{
					throw new Asn1MissingRequiredException(A[1]);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(A[1]);
			}
			if (@explicit)
			{
				len += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, len);
			}
			return len;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints the name with the opening label, then the field one level deeper, then a
			// closing brace at the starting level.
			_out.println(new StringBuilder().append(_varName).append(A[0]).toString());
			if (certReqId != null)
			{
				certReqId.print(_out, A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public virtual void init()
		{
			certReqId = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PollReqContent_element(Asn1Integer certReqId_)
			: this()
		{
			// this() runs init first, and then the given integer, which may be null, is stored.
			certReqId = certReqId_;
		}

		[HideFromJava]
		protected PollReqContent_element(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
