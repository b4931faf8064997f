/*
 * Holds a two-part ASN.1 SEQUENCE of an object identifier (accessMethod) and a GeneralName
 * (accessLocation), with BER decode and encode, value equality, hashing and indented printing.
 * decode reads the identifier first, then the name, and throws when either is missing. encode
 * writes the name, then the identifier, then the SEQUENCE header, so the buffer is filled from its
 * end backwards. The static names table labels the fields in error messages and printed output.
 */
using System;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class AccessDescription : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		/// <summary>
		/// Tag class and form bit values as they appear in a BER identifier octet: context-specific
		/// is 0x80 and constructed is 0x20.
		/// </summary>
		private const short UniversalClass = 0;

		private const short ContextClass = 128;

		private const short PrimitiveForm = 0;

		private const short ConstructedForm = 32;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Touch()
		{
		}

		/// <summary>
		/// Wraps the raw arc array in a new Asn1ObjectIdentifier and keeps the given name as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccessDescription(int[] accessMethod_, GeneralName accessLocation_)
		{
			accessMethod = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(accessMethod_);
			this.accessLocation = accessLocation_;
		}

		/// <summary>
		/// Clears both fields; decode calls it first so a reused instance keeps no values from an
		/// earlier decode.
		/// </summary>
		public virtual void ResetFields()
		{
			accessMethod = null;
			accessLocation = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccessDescription()
		{
			ResetFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccessDescription(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier accessMethod_, GeneralName accessLocation_)
		{
			accessMethod = accessMethod_;
			this.accessLocation = accessLocation_;
		}

		/// <summary>
		/// Compares field by field, treating two null fields as equal, so an empty instance equals
		/// another empty one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!(obj is AccessDescription))
			{
				return false;
			}
			AccessDescription accessDescription = (AccessDescription)obj;
			if (accessMethod == null)
			{
				if (accessDescription.accessMethod != null)
				{
					return false;
				}
			}
			else if (!accessMethod.equals(accessDescription.accessMethod))
			{
				return false;
			}
			if (accessLocation == null)
			{
				if (accessDescription.accessLocation != null)
				{
					return false;
				}
			}
			else if (!accessLocation.equals(accessDescription.accessLocation))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Skips null fields, so two empty instances both hash to 1, and one with only accessMethod
		/// set (hash h) gives 31 + h, which matches equals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int num = 1;
			if (accessMethod != null)
			{
				num = 31 * num + accessMethod.hashCode();
			}
			if (accessLocation != null)
			{
				num = 31 * num + accessLocation.hashCode();
			}
			return num;
		}

		[IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, reads the SEQUENCE tag and takes its content length from the buffer;
			// otherwise the caller passes the length.
			int indefiniteLength = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength;
			ResetFields();
			// The context marks where the sequence content ends so that expired() can report when
			// it is used up.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, indefiniteLength);
			global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();

			// Universal primitive tag 6 is OBJECT IDENTIFIER; the element length is stored in
			// intHolder.
			if (!asn1BerDecodeContext.matchElemTag(UniversalClass, PrimitiveForm, 6, intHolder, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, names[0]);
			}
			accessMethod = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
			accessMethod.decode(buffer, true, intHolder.value);

			// Content ending right after the identifier means accessLocation is absent.
			if (asn1BerDecodeContext.expired())
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, names[1]);
			}
			global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
			// Accepts only the context tags [0] to [8], each in the form listed here, as the start
			// of a GeneralName.
			if (!(asn1Tag.equals(ContextClass, ConstructedForm, 0)
				|| asn1Tag.equals(ContextClass, PrimitiveForm, 1)
				|| asn1Tag.equals(ContextClass, PrimitiveForm, 2)
				|| asn1Tag.equals(ContextClass, ConstructedForm, 3)
				|| asn1Tag.equals(ContextClass, ConstructedForm, 4)
				|| asn1Tag.equals(ContextClass, ConstructedForm, 5)
				|| asn1Tag.equals(ContextClass, PrimitiveForm, 6)
				|| asn1Tag.equals(ContextClass, PrimitiveForm, 7)
				|| asn1Tag.equals(ContextClass, PrimitiveForm, 8)))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, names[1]);
			}
			accessLocation = new GeneralName();
			accessLocation.decode(buffer, true, intHolder.value);

			// An identifier tag after the location means the elements came in the wrong order.
			if (!asn1BerDecodeContext.expired())
			{
				asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(UniversalClass, PrimitiveForm, 6))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Total number of bytes written, returned to the caller for its own length field.
			int num3 = 0;
			if (accessLocation == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(names[1]);
			}
			int num4 = accessLocation.encode(buffer, true);
			num3 += num4;
			if (accessMethod == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(names[0]);
			}
			num4 = accessMethod.encode(buffer, true);
			num3 += num4;
			if (@explicit)
			{
				// For 20 bytes of content this adds a two-byte header (tag 0x30, length 20),
				// giving 22.
				num3 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, num3);
			}
			return num3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints the variable name with the names[2] suffix, then each non-null field one
			// level deeper, then a closing brace at the same level.
			_out.println(new java.lang.StringBuilder().append(_varName).append(names[2]).toString());
			if (accessMethod != null)
			{
				accessMethod.print(_out, names[0], _level + 1);
			}
			if (accessLocation != null)
			{
				accessLocation.print(_out, names[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static AccessDescription()
		{
			// Index 0 labels accessMethod and index 1 labels accessLocation in errors and
			// printing; index 2 follows the variable name in print.
			names = new string[]
			{
				Unscramble(""),
				Unscramble(""),
				Unscramble("C\u001D")
			};
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		/// <summary>
		/// XORs each character with a mask that repeats every five positions (position 7 uses 7 % 5
		/// = 2, mask 105); running it again on the output gives back the input.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 99;
					break;
				case 1:
					mask = 102;
					break;
				case 2:
					mask = 105;
					break;
				case 3:
					mask = 48;
					break;
				default:
					mask = 18;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[IKVM.Attributes.HideFromJavaAttribute]
		protected AccessDescription(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		private const long serialVersionUID = 55L;

		public global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier accessMethod;

		public GeneralName accessLocation;

		private static readonly string[] names;
	}
}
