/*
 * Holds two optional fields, AttributeTypeConstraints under context tag [0] and
 * AttributeValueConstraints under [1], and converts them to and from BER through the asn1j
 * runtime. decode clears both fields with init and reads the optional outer tag. It then decodes
 * each field only if that field's tag comes next, checks that each field used exactly its stated
 * length, and rejects a leftover [0] or [1] as out of order. encode writes [1] before [0] and the
 * outer tag last, and print writes a labelled block using strings that the static constructor
 * builds with RevealLabel.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[global::System.Serializable]
	public class AttributeConstraints : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Null when the [0] field is absent, in which case encode leaves it out.
		/// </summary>
		public AttributeTypeConstraints attributeTypeConstarints;

		public AttributeValueConstraints attributeValueConstarints;

		/// <summary>
		/// Filled once by the static constructor; print uses index 2 for the header and indexes 1
		/// and 0 for the two fields.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] Labels;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void LoadAttributeKey()
		{
		}
		
		public virtual void init()
		{
			// Resetting both fields lets decode reuse an object without keeping a value from an
			// earlier decode when the new input lacks that field.
			this.attributeTypeConstarints = null;
			this.attributeValueConstarints = null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttributeConstraints()
		{
			this.init();
		}

		/// <summary>
		/// Either argument may be null to leave that field out of the encoding.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttributeConstraints(AttributeTypeConstraints attributeTypeConstarints_, AttributeValueConstraints attributeValueConstarints_)
		{
			this.attributeTypeConstarints = attributeTypeConstarints_;
			this.attributeValueConstarints = attributeValueConstarints_;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int num = @explicit ? 1 : 0;
			int length;
			if (num != 0)
			{
				length = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
			}
			else
			{
				length = implicitLength;
			}
			int length2 = length;
			this.init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext buffer2 = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length2);
			global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			// In BER tag bits, 128 selects the context-specific class, 32 the constructed form and
			// 0 the tag number [0]; on a match, the content length is stored in intHolder.
			if (buffer2.matchElemTag(128, 32, 0, intHolder, true))
			{
				// The byte counts before and after decoding give the bytes actually consumed,
				// which must equal the tag's length; the check is skipped when intHolder.value is
				// -9999.
				int byteCount = buffer.getByteCount();
				this.attributeTypeConstarints = new AttributeTypeConstraints();
				this.attributeTypeConstarints.decode(buffer, true, intHolder.value);
				int num3 = buffer.getByteCount() - byteCount;
				if (num3 != intHolder.value && intHolder.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			// This check runs whether or not [0] was found, so either field may appear alone.
			if (buffer2.matchElemTag(128, 32, 1, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				this.attributeValueConstarints = new AttributeValueConstraints();
				this.attributeValueConstarints.decode(buffer, true, intHolder.value);
				int num3 = buffer.getByteCount() - byteCount;
				if (num3 != intHolder.value && intHolder.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			// Leftover content tagged [0] or [1] means a field came late or twice. For input [1]
			// then [0], the [0] check sees [1] and fails, [1] is decoded, and the remaining [0]
			// raises Asn1SeqOrderException. Other leftover tags pass without error.
			if (!buffer2.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = @explicit ? 1 : 0;
			int num2 = 0;
			// Each write goes in front of earlier output, so [1] is written first to leave [0]
			// before [1] in the bytes, which is the order decode expects.
			if (this.attributeValueConstarints != null)
			{
				int num3 = this.attributeValueConstarints.encode(buffer, true);
				// The field's context tag and length wrap its own encoded bytes, and the count
				// includes both.
				num3 += buffer.encodeTagAndLength(128, 32, 1, num3);
				num2 += num3;
			}
			if (this.attributeTypeConstarints != null)
			{
				int num3 = this.attributeTypeConstarints.encode(buffer, true);
				num3 += buffer.encodeTagAndLength(128, 32, 0, num3);
				num2 += num3;
			}
			if (num != 0)
			{
				// The outer tag wraps the combined size of both fields and adds its own bytes to
				// the returned total.
				num2 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num2);
			}
			return num2;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Prints _varName with the header label, then each present field one level deeper,
			// then a closing brace at the original indent.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(AttributeConstraints.Labels[2]).toString());
			if (this.attributeTypeConstarints != null)
			{
				this.attributeTypeConstarints.print(_out, AttributeConstraints.Labels[1], _level + 1);
			}
			if (this.attributeValueConstarints != null)
			{
				this.attributeValueConstarints.print(_out, AttributeConstraints.Labels[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		
		static AttributeConstraints()
		{
			// Labels is built here, before any member runs, so it is ready when print indexes it.
			AttributeConstraints.Labels = new string[]
			{
				AttributeConstraints.RevealLabel(""),
				AttributeConstraints.RevealLabel(""),
				AttributeConstraints.RevealLabel("Rx")
			};
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignaturePolicyConstants.EncodedData);
		}

		/// <summary>
		/// XORs each character with one of five fixed values chosen by position modulo 5, so
		/// position 5 reuses the value for position 0, and interns the result so equal labels share
		/// one string instance.
		/// </summary>
		private static string RevealLabel(string masked)
		{
			char[] chars = masked.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int shift;
				switch (i % 5)
				{
				case 0:
					shift = 114;
					break;
				case 1:
					shift = 3;
					break;
				case 2:
					shift = 103;
					break;
				case 3:
					shift = 52;
					break;
				default:
					shift = 29;
					break;
				}
				// Applying XOR with the same value twice restores the input, so this routine maps
				// strings in both directions.
				chars[i] = (char)(chars[i] ^ shift);
			}
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// Used by .NET serialization to rebuild the object; all state handling is left to the base
		/// constructor.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected AttributeConstraints(global::System.Runtime.Serialization.SerializationInfo A_1, global::System.Runtime.Serialization.StreamingContext A_2) : base(A_1, A_2)
		{
		}
	}
}
