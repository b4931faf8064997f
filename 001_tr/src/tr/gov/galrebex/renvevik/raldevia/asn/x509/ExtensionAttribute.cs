/*
 * Reads and writes a two-field ASN.1 structure in BER: an integer carried under context tag [0]
 * and an open-type value carried under constructed context tag [1]. Both decode and encode require
 * the integer to lie in the range 0 to 256. Decode resets the fields through init before filling
 * them. Encode writes the fields in reverse order. The element names used in errors and printing
 * come from a static table that is built once.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[System.Serializable]
	public class ExtensionAttribute : Asn1Type
	{
		private new const long serialVersionUID = 55L;

		/// <summary>
		/// Required field, restricted to the range 0 to 256; decode and encode both check this and
		/// throw Asn1ConsVioException when it is out of range.
		/// </summary>
		public Asn1Integer extension_attribute_type;

		/// <summary>
		/// Required field; it is decoded and encoded with its own explicit tag inside the [1]
		/// wrapper.
		/// </summary>
		public Asn1OpenType extension_attribute_value;

		/// <summary>
		/// Index 0 names the type field, index 1 is used for the range error, index 2 names the
		/// value field, and index 3 is appended after the variable name in print's heading line.
		/// </summary>
		private static readonly string[] ElementNames;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ExtensionAttribute(long extension_attribute_type_, Asn1OpenType extension_attribute_value_)
		{
			this.extension_attribute_type = new Asn1Integer(extension_attribute_type_);
			this.extension_attribute_value = extension_attribute_value_;
		}

		/// <summary>
		/// Clearing both fields lets decode start from an empty object, so no value from an earlier
		/// decode is left behind.
		/// </summary>
		public virtual void init()
		{
			this.extension_attribute_type = null;
			this.extension_attribute_value = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ExtensionAttribute()
		{
			this.init();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ExtensionAttribute(Asn1Integer extension_attribute_type_, Asn1OpenType extension_attribute_value_)
		{
			this.extension_attribute_type = extension_attribute_type_;
			this.extension_attribute_value = extension_attribute_value_;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!(obj is ExtensionAttribute))
			{
				return false;
			}
			ExtensionAttribute extensionAttribute = (ExtensionAttribute)obj;
			// Two null fields count as equal; a null field against a non-null one does not.
			if (this.extension_attribute_type == null)
			{
				if (extensionAttribute.extension_attribute_type != null)
				{
					return false;
				}
			}
			else if (!this.extension_attribute_type.equals(extensionAttribute.extension_attribute_type))
			{
				return false;
			}
			if (this.extension_attribute_value == null)
			{
				if (extensionAttribute.extension_attribute_value != null)
				{
					return false;
				}
			}
			else if (!this.extension_attribute_value.equals(extensionAttribute.extension_attribute_value))
			{
				return false;
			}
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Null fields add nothing, so an object with both fields null hashes to 1, and one
			// with only a type whose hash is 5 gives 31*1+5 = 36.
			int num = 1;
			if (this.extension_attribute_type != null)
			{
				num = 31*num + this.extension_attribute_type.hashCode();
			}
			if (this.extension_attribute_value != null)
			{
				num = 31*num + this.extension_attribute_value.hashCode();
			}
			return num;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception", 
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// If explicit is true, the outer tag is matched and its length is used; otherwise the
			// caller passes in the length already read.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			this.init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// The [0] tag is implicit, so the integer is decoded with explicit=false, using the
			// length reported through intHolder.
			if (!asn1BerDecodeContext.matchElemTag(128, 0, 0, intHolder, true))
			{
				throw new Asn1MissingRequiredException(buffer, ExtensionAttribute.ElementNames[0]);
			}
			int byteCount = buffer.getByteCount();
			this.extension_attribute_type = new Asn1Integer();
			this.extension_attribute_type.decode(buffer, false, intHolder.value);
			if (this.extension_attribute_type.value < 0L || this.extension_attribute_type.value > 256L)
			{
				throw new Asn1ConsVioException(ExtensionAttribute.ElementNames[1], this.extension_attribute_type.value);
			}
			// The bytes consumed must equal the tag's stated length, except when that length is
			// the marker -9999, which skips the check.
			int consumed = buffer.getByteCount() - byteCount;
			if (consumed != intHolder.value && intHolder.value != -9999)
			{
				throw new Asn1InvalidLengthException();
			}
			if (!asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, true))
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			this.extension_attribute_value = new Asn1OpenType();
			this.extension_attribute_value.decode(buffer, true, 0);
			// Leftover content that starts with another [0] tag means the elements are out of
			// order.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(128, 0, 0))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The encode buffer is filled from the end, so the value is written first and the type
			// second, which puts the type first in the output.
			int num3 = 0;
			if (this.extension_attribute_value == null)
			{
				throw new Asn1MissingRequiredException(ExtensionAttribute.ElementNames[2]);
			}
			int num4 = this.extension_attribute_value.encode(buffer, true);
			// The returned count grows by the tag-and-length header bytes, so the total covers
			// each field including its header.
			num4 += buffer.encodeTagAndLength(128, 32, 1, num4);
			num3 += num4;
			if (this.extension_attribute_type == null)
			{
				throw new Asn1MissingRequiredException(ExtensionAttribute.ElementNames[0]);
			}
			if (this.extension_attribute_type.value < 0L || this.extension_attribute_type.value > 256L)
			{
				throw new Asn1ConsVioException(ExtensionAttribute.ElementNames[1], this.extension_attribute_type.value);
			}
			num4 = this.extension_attribute_type.encode(buffer, false);
			num4 += buffer.encodeTagAndLength(128, 0, 0, num4);
			num3 += num4;
			if (@explicit)
			{
				// The outer tag wraps the whole encoded length only when explicit is requested.
				num3 += buffer.encodeTagAndLength(Asn1Tag.azl, num3);
			}
			return num3;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(ExtensionAttribute.ElementNames[3]).toString());
			if (this.extension_attribute_type != null)
			{
				this.extension_attribute_type.print(_out, ExtensionAttribute.ElementNames[0], _level + 1);
			}
			if (this.extension_attribute_value != null)
			{
				this.extension_attribute_value.print(_out, ExtensionAttribute.ElementNames[2], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Each character is XORed with a mask from a repeating cycle of five values chosen by its
		/// index mod 5, and the result is interned.
		/// </summary>
		private static string DecodeName(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 73;
						break;
					case 1:
						mask = 53;
						break;
					case 2:
						mask = 51;
						break;
					case 3:
						mask = 68;
						break;
					default:
						mask = 6;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once before the class is first used; it fills ElementNames before any decode,
		/// encode or print can read them.
		/// </summary>
		static ExtensionAttribute()
		{
			string[] names = new string[4];
			names[0] = DecodeName(",MG!h:\\\\*Y(AG6o+@G!Y=LC!");
			names[1] = DecodeName(",MG!h:\\\\*Y(AG6o+@G!Y=LC!(?T_1c");
			names[2] = DecodeName(",MG!h:\\\\*Y(AG6o+@G!Y?T_1c");
			names[3] = DecodeName("iN");
			ExtensionAttribute.ElementNames = names;
			Asn1Type.setKey(EncodingKeys.meq);
		}

		/// <summary>
		/// Used for .NET serialization; all the work is done in the base constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected ExtensionAttribute(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
