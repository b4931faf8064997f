/*
 * Holds an ASN.1 SEQUENCE of a required object identifier and an optional open-type value, and
 * converts it to and from BER through the asn1j runtime. decode resets both fields, then reads the
 * identifier and, if bytes remain, the parameters. encode writes them back in reverse order and
 * then prepends the SEQUENCE header. equals and hashCode treat a null field as a value of its own,
 * and print writes an indented nested dump. The static constructor fills the element-name table
 * that error messages and print read, and it runs on the class's first use.
 */
using System;
using System.Text;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[System.Serializable]
	public class AlgorithmIdentifier : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Required component: encode throws when it is null, and decode throws when the data does
		/// not start with it.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier algorithm;
		/// <summary>
		/// Optional component: encode skips it when null, and decode sets it only when the SEQUENCE
		/// still has content after the identifier.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1OpenType parameters;
		public static bool ValidationEnabled;
		public static bool IsEnabled { get { return ValidationEnabled; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] ElementNames;

		/// <summary>
		/// The body is empty, but calling any static member of this class runs the static
		/// constructor first, so ElementNames is ready afterwards.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void StaticInitHook()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AlgorithmIdentifier(int[] algorithm_)
		{
			// Leaves parameters null, so encoding this instance writes only the identifier.
			this.algorithm = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(algorithm_);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AlgorithmIdentifier()
		{
			ClearFields();
		}

		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the SEQUENCE tag is matched and its content length is used; otherwise
			// the caller has already consumed the tag and passes that length in.
			int length = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQ) : implicitLength;
			// Without this reset, a parameters value from an earlier decode on the same instance
			// would survive when the new data has none.
			ClearFields();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();

			// Checks for universal, primitive tag 6, which is the ASN.1 OBJECT IDENTIFIER tag;
			// intHolder receives the matched element's length.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
			}

			algorithm = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
			algorithm.decode(buffer, true, intHolder.value);
			if (ValidationEnabled)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
			}

			// expired() reports whether the SEQUENCE's content length has been used up. Any
			// remaining bytes are taken as parameters, whatever their tag.
			if (!asn1BerDecodeContext.expired())
			{
				parameters = new global::com.garlabex.asn1j.runtime.Asn1OpenType();
				parameters.decode(buffer, true, 0);
			}

			if (!asn1BerDecodeContext.expired())
			{
				// An identifier tag here means a second algorithm element after parameters, which
				// this SEQUENCE does not allow.
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 6))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int i = 0;
			int num2;
			// Parameters are written before algorithm because BER encoding into this buffer
			// proceeds from the end towards the start. The header is written last because it needs
			// the total content length i.
			if (parameters != null)
			{
				num2 = parameters.encode(buffer, true);
				i += num2;
			}
			if (algorithm != null)
			{
				num2 = algorithm.encode(buffer, true);
				i += num2;
			}
			if (algorithm == null || ValidationEnabled)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);
			}
			if (@explicit)
			{
				i += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQ, i);
			}
			// Returns the byte count of the contents, plus the header only when explicit is true.
			return i;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(ElementNames[2]).toString());
			if (algorithm != null)
			{
				algorithm.print(_out, ElementNames[0], _level + 1);
			}
			if (parameters != null)
			{
				parameters.print(_out, ElementNames[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AlgorithmIdentifier(int[] algorithm_, global::com.garlabex.asn1j.runtime.Asn1OpenType parameters_)
		{
			this.algorithm = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(algorithm_);
			this.parameters = parameters_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AlgorithmIdentifier(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier algorithm_, global::com.garlabex.asn1j.runtime.Asn1OpenType parameters_)
		{
			this.algorithm = algorithm_;
			this.parameters = parameters_;
		}

		/// <summary>
		/// Called by the default constructor and at the start of decode.
		/// </summary>
		public virtual void ClearFields()
		{
			algorithm = null;
			parameters = null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AlgorithmIdentifier(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier algorithm_)
		{
			this.algorithm = algorithm_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is AlgorithmIdentifier))
			{
				return false;
			}
			AlgorithmIdentifier other = (AlgorithmIdentifier)obj;
			// A null field equals only a null field. For example, two instances with null
			// algorithm and equal parameters are equal.
			if (algorithm == null)
			{
				if (other.algorithm != null)
				{
					return false;
				}
			}
			else if (!algorithm.equals(other.algorithm))
			{
				return false;
			}
			if (parameters == null)
			{
				if (other.parameters != null)
				{
					return false;
				}
			}
			else if (!parameters.equals(other.parameters))
			{
				return false;
			}
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Example: algorithm hash 5 and parameters hash 7 give 31*1+5=36, then 31*36+7=1123.
			// With both fields null the result is 1.
			int num = 1;
			if (algorithm != null)
			{
				num = 31 * num + algorithm.hashCode();
			}
			if (parameters != null)
			{
				num = 31 * num + parameters.hashCode();
			}
			return num;
		}

		/// <summary>
		/// XORs each character with a key picked by its index mod 5; for example, index 6 gives
		/// 6%5=1 and key 75. Running it twice restores the input, and the result is interned.
		/// </summary>
		private static string DecodeName(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 121;
					break;
				case 1:
					key = 75;
					break;
				case 2:
					key = 30;
					break;
				case 3:
					key = 20;
					break;
				default:
					key = 27;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>Runs the static initialisation of the class.</summary>
		public static void InitializeStatics()
		{
		}

		static AlgorithmIdentifier()
		{
			string[] array = new string[3];
			array[0] = DecodeName("\u0018'y{i\u0010?vy");
			array[1] = DecodeName("\t*luv\u001C?{fh");
			array[2] = DecodeName("Y0");
			ElementNames = array;
			// Runs once per class initialisation, after ElementNames is set.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodingKeys.meq);
		}

		/// <summary>
		/// Passes serialization data straight to the base constructor and sets no fields here.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected AlgorithmIdentifier(global::System.Runtime.Serialization.SerializationInfo _param1, global::System.Runtime.Serialization.StreamingContext _param2) : base(_param1, _param2)
		{
		}
	}
}
