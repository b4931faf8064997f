/*
 * Holds the permitted and excluded subtree lists of a name-constraints value and converts it to
 * and from BER as a SEQUENCE whose two optional fields carry context tags [0] and [1]. A null
 * field means the element is absent, and equals, hashCode, encode and print all skip nulls. decode
 * clears both fields, then reads each one only when its tag comes next. encode writes them in
 * reverse, so permitted precedes excluded in the output. print indents both fields one level under
 * a heading, using labels built once in the static constructor.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[System.Serializable]
	public class NameConstraints : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		public GeneralSubtrees permittedSubtrees;
		public GeneralSubtrees excludedSubtrees;

		/// <summary>
		/// Filled once by the static constructor: entry 0 follows the variable name on the heading
		/// line, and entries 1 and 2 name the two subtree fields.
		/// </summary>
		private static string[] printLabels;

		public static void InitializeClass() {}

		public NameConstraints()
		{
			init();
		}

		public NameConstraints(GeneralSubtrees permittedSubtrees_, GeneralSubtrees excludedSubtrees_)
		{
			permittedSubtrees = permittedSubtrees_;
			excludedSubtrees = excludedSubtrees_;
		}

		/// <summary>
		/// Both fields null means neither element is present; decode calls this first so values
		/// from an earlier decode do not survive.
		/// </summary>
		public virtual void init()
		{
			permittedSubtrees = null;
			excludedSubtrees = null;
		}

		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!(obj is NameConstraints))
			{
				return false;
			}
			NameConstraints other = (NameConstraints)obj;
			if (permittedSubtrees == null)
			{
				if (other.permittedSubtrees != null)
				{
					return false;
				}
			}
			else if (!permittedSubtrees.equals(other.permittedSubtrees))
			{
				return false;
			}
			if (excludedSubtrees == null)
			{
				if (other.excludedSubtrees != null)
				{
					return false;
				}
			}
			else if (!excludedSubtrees.equals(other.excludedSubtrees))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null field adds nothing, so with only excludedSubtrees set and a hash of 5, the result
		/// is 31 * 1 + 5 = 36.
		/// </summary>
		public override int hashCode()
		{
			int num = 1;
			if (permittedSubtrees != null)
			{
				num = 31 * num + permittedSubtrees.hashCode();
			}
			if (excludedSubtrees != null)
			{
				num = 31 * num + excludedSubtrees.hashCode();
			}
			return num;
		}

		[IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// In explicit mode the outer SEQUENCE tag is read and supplies the length; otherwise
			// the caller has already consumed the tag and passes the length in.
			int num = @explicit?1:0;
			int num2;
			if (num != 0)
			{
				num2 = matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE);
			}
			else
			{
				num2 = implicitLength;
			}

			int num3 = num2;
			init();
			// The context limits tag matching to the num3 bytes of this sequence.
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num3);
			com.garlabex.asn1j.runtime.IntHolder intHolder = new com.garlabex.asn1j.runtime.IntHolder();
			// This matches a context-specific constructed [0]; on a match, intHolder receives the
			// element's length.
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				permittedSubtrees = new GeneralSubtrees();
				permittedSubtrees.decode(buffer, false, intHolder.value);
				// Bytes consumed by the nested decode must equal the declared length; a length of
				// -9999 skips this check.
				int num4 = buffer.getByteCount() - byteCount;
				if (num4 != intHolder.value)
				{
					if (intHolder.value != -9999)
					{
						throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
					}
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, true))
			{
				int byteCount2 = buffer.getByteCount();
				excludedSubtrees = new GeneralSubtrees();
				excludedSubtrees.decode(buffer, false, intHolder.value);
				int num5 = buffer.getByteCount() - byteCount2;
				if (num5 != intHolder.value)
				{
					if (intHolder.value != -9999)
					{
						throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
					}
				}
			}
			// If bytes remain and the next tag is still [0] or [1], the fields came out of order,
			// for example [1] before [0], so decoding fails.
			if (!asn1BerDecodeContext.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = @explicit?1:0;
			int num2 = 0;
			// The buffer is filled back to front, each tag and length written after its contents,
			// so excluded [1] goes in first and ends up last.
			if (excludedSubtrees != null)
			{
				int num3 = excludedSubtrees.encode(buffer, false);
				num3 += buffer.encodeTagAndLength(128, 32, 1, num3);
				num2 += num3;
			}
			if (permittedSubtrees != null)
			{
				int num4 = permittedSubtrees.encode(buffer, false);
				num4 += buffer.encodeTagAndLength(128, 32, 0, num4);
				num2 += num4;
			}
			if (num != 0)
			{
				// The SEQUENCE header wraps the summed length of both fields and counts toward the
				// returned total.
				num2 += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, num2);
			}
			return num2;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(printLabels[0]).toString());
			if (permittedSubtrees != null)
			{
				permittedSubtrees.print(_out, printLabels[1], _level + 1);
			}
			if (excludedSubtrees != null)
			{
				excludedSubtrees.print(_out, printLabels[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Each character is XORed with a key that cycles through five values by position, and the
		/// result is interned.
		/// </summary>
		private static string DecodeLabel(string value)
		{
			char[] chars = value.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 43;
						break;
					case 1:
						key = 106;
						break;
					case 2:
						key = 44;
						break;
					case 3:
						key = 121;
						break;
					default:
						key = 23;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static NameConstraints()
		{
			string[] array = new string[3];
			array[0] = DecodeLabel("\u000B\u0011");
			array[1] = DecodeLabel("");
			array[2] = DecodeLabel("");
			printLabels = array;
			com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		[IKVM.Attributes.HideFromJava]
		protected NameConstraints(System.Runtime.Serialization.SerializationInfo _param1, System.Runtime.Serialization.StreamingContext _param2) : base(_param1, _param2)
		{
		}
	}
}
