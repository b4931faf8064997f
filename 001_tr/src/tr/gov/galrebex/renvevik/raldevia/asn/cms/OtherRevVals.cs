/*
 * Holds a two-field structure, an object identifier followed by a nested OtherRevVals_otherRevVals
 * value, and converts it to and from BER through the Asn1Type overrides. decode clears both fields
 * through init and then reads the identifier and the nested value, in that order, from a
 * length-bounded context. encode writes the same fields in reverse order into a buffer that is
 * filled from its end. print dumps both fields. Labels, built once by the static constructor
 * through Reveal, supply the field names used in errors and in printed output.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class OtherRevVals : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Required field: decode throws the missing-required exception naming Labels[1] when the
		/// identifier is absent, and encode throws it when this is null.
		/// </summary>
		public com.garlabex.asn1j.runtime.Asn1ObjectIdentifier otherRevValType;

		/// <summary>
		/// Required second field; errors about it name Labels[0].
		/// </summary>
		public OtherRevVals_otherRevVals otherRevVals;

		/// <summary>
		/// Index 0 names otherRevVals, index 1 names otherRevValType, and index 2 is appended to
		/// the variable name on print's header line.
		/// </summary>
		private static readonly string[] Labels;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitMarker()
		{
		}

		/// <summary>
		/// decode calls this first, so each decode starts from null fields and not from the values
		/// of an earlier call.
		/// </summary>
		public virtual void init()
		{
			this.otherRevValType = null;
			this.otherRevVals = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OtherRevVals()
		{
			this.init();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OtherRevVals(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier otherRevValType_, OtherRevVals_otherRevVals otherRevVals_)
		{
			this.otherRevValType = otherRevValType_;
			this.otherRevVals = otherRevVals_;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OtherRevVals(int[] otherRevValType_, OtherRevVals_otherRevVals otherRevVals_)
		{
			// Wraps the int array in a new Asn1ObjectIdentifier; the sequence argument is stored
			// as given.
			this.otherRevValType = new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(otherRevValType_);
			this.otherRevVals = otherRevVals_;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception", 
			"java.io.IOException"
		})]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			// With explicit set, the outer tag is matched here and its content length is used;
			// otherwise the caller has already read the tag and passes the length in.
			int expLen = @explicit
				? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl)
				: implicitLength;
			this.init();
			// Limits reading to expLen bytes, so expired() later reports whether the contents are
			// used up.
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, expLen);
			com.garlabex.asn1j.runtime.IntHolder intHolder = new com.garlabex.asn1j.runtime.IntHolder();

			// In ASN.1, universal class, primitive form and tag number 6 mean OBJECT IDENTIFIER;
			// the element's length goes into intHolder for the field's own decode.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, OtherRevVals.Labels[1]);
			}
			this.otherRevValType = new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
			this.otherRevValType.decode(buffer, true, intHolder.value);
			if (validationFlag != 0)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, OtherRevVals.Labels[1]);
			}

			// Universal class with the constructed bit (32) and tag number 16 means SEQUENCE,
			// which must follow the identifier.
			if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, OtherRevVals.Labels[0]);
			}
			this.otherRevVals = new OtherRevVals_otherRevVals();
			this.otherRevVals.decode(buffer, true, intHolder.value);
			if (validationFlag != 0)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, OtherRevVals.Labels[0]);
			}

			// Leftover bytes are rejected only when they start with one of the two field tags,
			// that is, a repeated field; any other trailing element passes without error.
			if (!asn1BerDecodeContext.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 6) || asn1Tag.equals(0, 32, 16))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int num = 0;

			// Fields are written in reverse because the buffer fills from its end. If otherRevVals
			// takes 10 bytes and the identifier 5, num is 15, and a 2-byte explicit header then
			// gives 17.
			if (this.otherRevVals == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(OtherRevVals.Labels[0]);
			}
			num += this.otherRevVals.encode(buffer, true);
			if (validationFlag != 0)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(OtherRevVals.Labels[0]);
			}

			if (this.otherRevValType == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(OtherRevVals.Labels[1]);
			}
			num += this.otherRevValType.encode(buffer, true);
			if (validationFlag != 0)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(OtherRevVals.Labels[1]);
			}

			if (@explicit)
			{
				// The outer tag and length are written only when explicit is set, and the returned
				// count then includes them.
				num += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, num);
			}
			return num;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// The header line sits at the current level, fields print one level deeper with nulls
			// skipped, and the closing brace returns to the original indent.
			this.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(OtherRevVals.Labels[2]).toString());
			if (this.otherRevValType != null)
			{
				this.otherRevValType.print(_out, OtherRevVals.Labels[1], _level + 1);
			}
			if (this.otherRevVals != null)
			{
				this.otherRevVals.print(_out, OtherRevVals.Labels[0], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		[IKVM.Attributes.HideFromJava]
		protected OtherRevVals(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Runs once before the type is first used: builds Labels and passes SecondaryBlob.Data to
		/// Asn1Type.setKey.
		/// </summary>
		static OtherRevVals()
		{
			OtherRevVals.Labels = new string[]
			{
				OtherRevVals.Reveal("\u000fX\\_l2IBl\u007f\f_"),
				OtherRevVals.Reveal("\u000fX\\_l2IBl\u007f\fxMJ{"),
				OtherRevVals.Reveal("@W")
			};
			com.garlabex.asn1j.runtime.Asn1Type.setKey(SecondaryBlob.Data);
		}

		/// <summary>
		/// XORs each char with a mask chosen by its position modulo 5, so position 7 uses 52, and
		/// interns the result. Because XOR undoes itself, running Reveal on its own output gives
		/// back the input.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 96;
					break;
				case 1:
					mask = 44;
					break;
				case 2:
					mask = 52;
					break;
				case 3:
					mask = 58;
					break;
				default:
					mask = 30;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
		}
	}
}
