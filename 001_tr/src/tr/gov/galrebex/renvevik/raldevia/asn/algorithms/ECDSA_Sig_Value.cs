/*
 * Reads and writes a BER structure that holds two integers, r then s, stored in the public fields
 * SignatureR and SignatureS, and prints it as an indented tree. decode clears both fields, reads r
 * and then s, and rejects a third integer. encode requires both fields and returns the number of
 * bytes written. The fields are shared by the constructors, init, decode, encode and print, and
 * the parameterless constructor leaves both fields null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using Object=java.lang.Object;
using String=java.lang.String;
using StringBuilder=java.lang.StringBuilder;
namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
	[Serializable]
	public class ECDSA_Sig_Value : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Builds NameSuffix by XOR-ing each character with a mask picked by its index modulo 5,
		/// interns the result, and then calls setKey with AlgorithmKeys.a.
		/// </summary>
		static ECDSA_Sig_Value()
		{
			char[] chars = "J[".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 106;
					break;
				case 1:
					mask = 32;
					break;
				case 2:
					mask = 33;
					break;
				case 3:
					mask = 113;
					break;
				default:
					mask = 89;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			NameSuffix = string.Intern(new string(chars));
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(AlgorithmKeys.a);
		}
		
		/// <summary>
		/// init leaves both fields null, so encode throws until r and s are assigned.
		/// </summary>
		public ECDSA_Sig_Value()
		{
			init();
		}
		
		public ECDSA_Sig_Value(com.garlabex.asn1j.runtime.Asn1Integer r_, com.garlabex.asn1j.runtime.Asn1Integer s_)
		{
			SignatureR = r_;
			SignatureS = s_;
		}
		
		/// <summary>
		/// Wraps each long in a new Asn1Integer, for example (3, 7) gives r = 3 and s = 7.
		/// </summary>
		public ECDSA_Sig_Value(long r_, long s_)
		{
			SignatureR = new com.garlabex.asn1j.runtime.Asn1Integer(r_);
			SignatureS = new com.garlabex.asn1j.runtime.Asn1Integer(s_);
		}
		
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer tag is matched and its length is read from the buffer;
			// otherwise the caller supplies the content length.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Clearing both fields first means a failed decode never leaves values from an earlier
			// decode in place.
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder elemLength = new global::com.garlabex.asn1j.runtime.IntHolder();
			// Order is fixed: the first element with tag (0, 0, 2) becomes r, and a missing one
			// throws with the field name "r".
			if (context.matchElemTag(0, 0, 2, elemLength, false))
			{
				SignatureR = new com.garlabex.asn1j.runtime.Asn1Integer();
				SignatureR.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "r");
			}
			if (context.matchElemTag(0, 0, 2, elemLength, false))
			{
				SignatureS = new com.garlabex.asn1j.runtime.Asn1Integer();
				SignatureS.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "s");
			}
			// If content is left after s and the next tag is another (0, 0, 2) integer, the
			// sequence is rejected; other leftover tags are not checked here.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// s is encoded before r, the reverse of the decode order, and the outer tag is added
			// last, once the content length is known.
			int length = 0;
			if (null == SignatureS)
			{
				throw new Asn1MissingRequiredException("s");
			}
			int elemLength = SignatureS.encode(buffer, true);
			length += elemLength;
			if (null == SignatureR)
			{
				throw new Asn1MissingRequiredException("r");
			}
			elemLength = SignatureR.encode(buffer, true);
			length += elemLength;
			// Without explicit, only the two elements are written, and the returned length covers
			// just their bytes.
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}
		
		/// <summary>
		/// Prints the name plus suffix at the given indent, then r and s one level deeper if set,
		/// then a closing brace at the original indent.
		/// </summary>
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(NameSuffix).toString());
			if (null != SignatureR)
			{
				SignatureR.print(_out, "r", _level + 1);
			}
			if (null != SignatureS)
			{
				SignatureS.print(_out, "s", _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string NameSuffix;
		
		public static void InitializeTypeInfo()
		{
		}
		
		public Asn1Integer SignatureR;
		
		public Asn1Integer SignatureS;

        [HideFromJava]
        protected ECDSA_Sig_Value(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
		
		/// <summary>
		/// Resets both fields to null, and is called by the default constructor and at the start of
		/// each decode.
		/// </summary>
		public virtual void init()
		{
			SignatureR = null;
			SignatureS = null;
		}
	}
}
