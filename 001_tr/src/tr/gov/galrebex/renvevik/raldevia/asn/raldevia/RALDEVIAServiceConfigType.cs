/*
 * Holds one required enumerated configuration value and converts it to and from BER. decode reads
 * an optional outer header, then exactly one universal ENUMERATED element (class 0, primitive, tag
 * number 10) into configType. encode writes that value, then optionally adds an outer header sized
 * from the bytes already written. print dumps the value as an indented block. The static
 * constructor fills the A name table and passes ByteTable.Data to the runtime before any instance
 * code runs; both decode and encode report a missing value with A[0] as its name.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	[global::System.Serializable]
	public class RALDEVIAServiceConfigType : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		/// <summary>
		/// The body is empty, but calling it still makes the runtime run the static constructor
		/// first, so A and the runtime key are set up.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureStaticsLoaded()
		{
		}

		static RALDEVIAServiceConfigType()
		{
			global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAServiceConfigType.A = new string[2]
			{
				string.Intern(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAServiceConfigType.Unscramble("_Z\u0015l_[a\u0002zS")),
				string.Intern(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAServiceConfigType.Unscramble("\u001CN"))
			};
			// Runs after A is filled, so both the name table and the key are in place before any
			// instance is used.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ByteTable.Data);
		}

		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// Each character is XORed with a mask chosen by its position modulo 5, so the
				// sixth character reuses the first mask; running the routine twice returns the
				// input.
				switch (i % 5)
				{
				case 0:
					mask = 60;
					break;
				case 1:
					mask = 53;
					break;
				case 2:
					mask = 123;
					break;
				case 3:
					mask = 10;
					break;
				default:
					mask = 54;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return new string(chars);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RALDEVIAServiceConfigType()
			: base()
		{
			this.configType = null;
			// A default instance leaves configType null, so encode throws until a value is
			// assigned.
			this.init();
		}

		public virtual void init()
		{
			this.configType = null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RALDEVIAServiceConfigType(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAServiceConfigType_configType configType_)
			: base()
		{
			this.configType = null;
			// Unlike the default constructor, this one skips init and keeps the given value as is,
			// even null.
			this.configType = configType_;
		}

		[global::IKVM.Attributes.HideFromJava]
		protected RALDEVIAServiceConfigType(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			if (@explicit)
			{
				// With an explicit header, the outer tag is consumed and its length replaces
				// implicitLength, which then bounds the decode context.
				implicitLength = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
			}
			// Clears any value left from an earlier decode before reading.
			this.init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, implicitLength);
			// On a match, intHolder receives the element's length, which decodeEnumValue then uses
			// as the content length.
			bool flag = asn1BerDecodeContext.matchElemTag((global::System.Int16)0, (global::System.Int16)0, 10, intHolder, false);
			int num3;
			if (flag)
			{
				num3 = buffer.decodeEnumValue(global::com.garlabex.asn1j.runtime.Asn1Enumerated.EnumeratedTag, true, intHolder.value);
				this.configType = global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAServiceConfigType_configType.valueOf(num3);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAServiceConfigType.A[0]);
			}
			// A second ENUMERATED still inside the bounds is a repeated element and is reported as
			// an order error; any other trailing tag is left unread.
			if (!asn1BerDecodeContext.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals((global::System.Int16)0, (global::System.Int16)0, 10))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			if (this.configType != null)
			{
				// The value writes its own ENUMERATED tag (true), and the returned byte count
				// feeds the outer length.
				int num2 = this.configType.encode(buffer, true);
				num += num2;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAServiceConfigType.A[0]);
			}
			if (@explicit)
			{
				// The header comes after the contents because its length field needs num. For
				// example, a 3-byte enumerated element with a one-byte tag and a short-form length
				// gets 2 header bytes, so encode returns 5.
				num += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num);
			}
			return num;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAServiceConfigType.A[1]).toString());
			// A null value prints only the opening line and the closing brace; otherwise it is
			// printed one level deeper under the name A[0].
			if (this.configType != null)
			{
				this.configType.print(_out, global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAServiceConfigType.A[0], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		private const long serialVersionUID = 55L;

		public global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAServiceConfigType_configType configType;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] A;
	}
}
