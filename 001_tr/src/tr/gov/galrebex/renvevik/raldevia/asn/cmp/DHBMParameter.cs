/*
 * Holds two AlgorithmIdentifier values, owf and mac, as an ASN.1 SEQUENCE and converts them to and
 * from BER through the asn1j runtime. decode reads owf and then mac, each required, and encode
 * writes them in reverse order and optionally wraps them in a SEQUENCE tag and length. The static
 * constructor fills the element-name table that error messages and print use for labels, so it has
 * to run before any of them.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[global::System.Serializable]
	public class DHBMParameter : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Required in both directions: decode throws if either is absent, and encode throws if
		/// either is null.
		/// </summary>
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier owf;

		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier mac;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] elementNames;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeClass()
		{
		}

		/// <summary>
		/// Clears both fields so a fresh or re-decoded instance never keeps values from an earlier
		/// use.
		/// </summary>
		public virtual void init()
		{
			owf = null;
			mac = null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DHBMParameter()
		{
			init();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DHBMParameter(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier owf_, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier mac_)
		{
			owf = owf_;
			mac = mac_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the outer SEQUENCE tag is read here and its content length is used;
			// otherwise the caller has already read the tag and passes the length.
			int length = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQ)
				: implicitLength;
			init();
			// The context limits the element scan to the length found above.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder lenVal = new global::com.garlabex.asn1j.runtime.IntHolder();

			// Tag class 0, form 32 and id 16 are a universal, constructed SEQUENCE, which is the
			// encoding of an AlgorithmIdentifier.
			if (!context.matchElemTag(0, 32, 16, lenVal, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, elementNames[0]);
			}
			owf = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
			// Passing true makes the nested decode read the SEQUENCE tag itself.
			owf.decode(buffer, true, lenVal.value);

			if (!context.matchElemTag(0, 32, 16, lenVal, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, elementNames[2]);
			}
			mac = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
			mac.decode(buffer, true, lenVal.value);

			// Anything left inside the length is checked only for another SEQUENCE, which is
			// reported as out of order; any other trailing tag is not consumed.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;

			if (null == mac)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(elementNames[2]);
			}
			// mac is encoded before owf, the reverse of decode, because the returned lengths are
			// summed as the buffer is filled from the back.
			totalLength += mac.encode(buffer, true);

			if (null == owf)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(elementNames[0]);
			}
			totalLength += owf.encode(buffer, true);

			// With explicit set, the tag and length are written last and so come before the
			// content; the total then includes them.
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQ, totalLength);
			}
			return totalLength;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			// Prints a header line, then each field that is not null one level deeper, then a
			// closing brace at the original level.
			indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(elementNames[1]).toString());
			if (null != owf)
			{
				owf.print(_out, elementNames[0], _level + 1);
			}
			if (null != mac)
			{
				mac.print(_out, elementNames[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static DHBMParameter()
		{
			string[] names = new string[3];
			names[0] = Unmask("\u0016qK");
			names[1] = Unmask("Y}");
			names[2] = Unmask("\u0014gN");
			elementNames = names;
			// Registers a key from CmpKeyHolder with the shared runtime each time this class is
			// initialized.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CmpKeyHolder.Key2);
		}

		/// <summary>
		/// XORs each char with a key that repeats every five positions, then interns the resulting
		/// string.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ MaskAt(index));
			}
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
		}

		private static char MaskAt(int index)
		{
			// For example, index 7 gives 7 % 5 = 2 and so the mask '-'.
			switch (index % 5)
			{
				case 0:
					return 'y';
				case 1:
					return '\u0006';
				case 2:
					return '-';
				case 3:
					return 'w';
				default:
					return '&';
			}
		}

		/// <summary>
		/// Used by .NET serialization; it only forwards to the base constructor.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected DHBMParameter(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
