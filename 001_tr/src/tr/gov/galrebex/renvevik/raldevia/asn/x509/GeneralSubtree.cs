/*
 * Models a BER-encoded ASN.1 SEQUENCE holding a required GeneralName and optional non-negative
 * minimum and maximum integers, using the asn1j runtime. decode resets the fields with init and
 * then reads base, minimum and maximum in that order. encode writes them in the reverse order and
 * then adds the outer tag when explicit. Both paths reject negative bounds and a missing base,
 * reporting labels from the table A, which the static constructor builds with Unscramble. equals
 * and hashCode treat null fields as equal to each other, and print writes an indented text dump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class GeneralSubtree : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName @base;

		/// <summary>
		/// Defaults to 0 through init; encode leaves it out when it equals 0, and decode restores 0
		/// when it is absent.
		/// </summary>
		public com.garlabex.asn1j.runtime.Asn1Integer minimum;

		/// <summary>
		/// Null means absent; only the constructors that take a maximum set it.
		/// </summary>
		public com.garlabex.asn1j.runtime.Asn1Integer maximum;

		/// <summary>
		/// Labels used in errors and printing: index 0 for maximum violations, 1 for minimum
		/// violations, 2 for base, 3 and 4 when printing maximum and minimum, 5 after the variable
		/// name.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		static GeneralSubtree()
		{
			A = new string[]
			{
				Unscramble("]\t*\u000C~E\u0005|\u0013r\\\u001D7"),
				Unscramble("J\u0001<\u000CwyE\u0005"),
				Unscramble("R\t!\0"),
				Unscramble("]\t*\u000C~E\u0005"),
				Unscramble("]\u0001<\u000C~E\u0005"),
				Unscramble("\u0010\u0013")
			};
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		/// <summary>
		/// Each character is XORed with one of five masks picked by its index mod 5; index 7 gives
		/// 7 % 5 = 2, so mask 82 is used.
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
						mask = 48;
						break;
					case 1:
						mask = 104;
						break;
					case 2:
						mask = 82;
						break;
					case 3:
						mask = 101;
						break;
					default:
						mask = 19;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning returns the shared instance for equal content, so the same text is not
			// kept twice.
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneralSubtree(GeneralName base_, long minimum_, long maximum_)
		{
			this.@base = base_;
			this.minimum = new Asn1Integer(minimum_);
			this.maximum = new Asn1Integer(maximum_);
		}

		/// <summary>
		/// maximum stays null here, so encode writes no maximum for objects built this way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneralSubtree(GeneralName base_)
		{
			this.@base = base_;
			this.minimum = new Asn1Integer(0L);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneralSubtree()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void init()
		{
			this.@base = null;
			this.minimum = new Asn1Integer(0L);
			this.maximum = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneralSubtree(GeneralName base_, Asn1Integer minimum_, Asn1Integer maximum_)
		{
			this.@base = base_;
			this.minimum = minimum_;
			this.maximum = maximum_;
		}

		/// <summary>
		/// Compares base, minimum and maximum in turn; a null field matches only a null field, and
		/// a non-null field defers to its own equals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is GeneralSubtree))
			{
				return false;
			}
			GeneralSubtree generalSubtree = (GeneralSubtree)obj;
			if (@base == null)
			{
				if (generalSubtree.@base != null)
				{
					return false;
				}
			}
			else if (!@base.equals(generalSubtree.@base))
			{
				return false;
			}
			if (minimum == null)
			{
				if (generalSubtree.minimum != null)
				{
					return false;
				}
			}
			else if (!minimum.equals(generalSubtree.minimum))
			{
				return false;
			}
			if (maximum == null)
			{
				if (generalSubtree.maximum != null)
				{
					return false;
				}
			}
			else if (!maximum.equals(generalSubtree.maximum))
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Null fields are skipped rather than hashed as 0; with all fields null the result
			// stays 1.
			int num = 1;
			if (@base != null)
			{
				num = 31 * num + @base.hashCode();
			}
			if (minimum != null)
			{
				num = 31 * num + minimum.hashCode();
			}
			if (maximum != null)
			{
				num = 31 * num + maximum.hashCode();
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// An explicit call reads the outer tag and length itself; otherwise the caller
			// supplies the content length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				// Tag class 128 marks context-specific tags and flag 32 marks constructed ones, so
				// this accepts tags [0] to [8], with 0, 3, 4 and 5 constructed. Any other tag, or
				// empty content, is treated as a missing base.
				if (asn1Tag.equals(128, 32, 0)
					|| asn1Tag.equals(128, 0, 1)
					|| asn1Tag.equals(128, 0, 2)
					|| asn1Tag.equals(128, 32, 3)
					|| asn1Tag.equals(128, 32, 4)
					|| asn1Tag.equals(128, 32, 5)
					|| asn1Tag.equals(128, 0, 6)
					|| asn1Tag.equals(128, 0, 7)
					|| asn1Tag.equals(128, 0, 8))
				{
					this.@base = new GeneralName();
					this.@base.decode(buffer, true, intHolder.value);
				}
				else
				{
					throw new Asn1MissingRequiredException(buffer, A[2]);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[2]);
			}
			// The optional bounds are matched by tag, so either one may be absent; a negative
			// value fails even though it decoded.
			if (asn1BerDecodeContext.matchElemTag(128, 0, 0, intHolder, true))
			{
				this.minimum = new Asn1Integer();
				this.minimum.decode(buffer, false, intHolder.value);
				if (this.minimum.value < 0L)
				{
					throw new Asn1ConsVioException(A[1], minimum.value);
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 0, 1, intHolder, true))
			{
				this.maximum = new Asn1Integer();
				this.maximum.decode(buffer, false, intHolder.value);
				if (this.maximum.value < 0L)
				{
					throw new Asn1ConsVioException(A[0], maximum.value);
				}
			}
			// Leftover [0] or [1] tags mean the fields were out of order. For example, [1]
			// followed by [0] decodes maximum, skips minimum and then lands here.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag2 = buffer.peekTag();
				if (asn1Tag2.equals(128, 0, 0) || asn1Tag2.equals(128, 0, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num2 = 0;
			// Fields are encoded last to first, and each length is added to num2 so the outer
			// header can cover the total.
			if (maximum != null)
			{
				if (maximum.value < 0L)
				{
					throw new Asn1ConsVioException(A[0], maximum.value);
				}
				int num3 = maximum.encode(buffer, false);
				num3 += buffer.encodeTagAndLength(128, 0, 1, num3);
				num2 += num3;
			}
			if (minimum != null && !minimum.equals(0L))
			{
				if (minimum.value < 0L)
				{
					throw new Asn1ConsVioException(A[1], minimum.value);
				}
				int num4 = minimum.encode(buffer, false);
				num4 += buffer.encodeTagAndLength(128, 0, 0, num4);
				num2 += num4;
			}
			if (@base != null)
			{
				int num5 = @base.encode(buffer, true);
				num2 += num5;
			}
			else
			{
				throw new Asn1MissingRequiredException(A[2]);
			}
			if (@explicit)
			{
				// Prepends the sequence tag and length over the content bytes counted so far.
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints the variable name and its label, then each present field one level deeper,
			// then a closing brace at the original level.
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[5]).toString());
			if (@base != null)
			{
				@base.print(_out, A[2], _level + 1);
			}
			if (minimum != null)
			{
				this.minimum.print(_out, A[4], _level + 1);
			}
			if (maximum != null)
			{
				this.maximum.print(_out, A[3], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Leaves all restoration to the base type's serialization constructor.
		/// </summary>
		[HideFromJava]
		protected GeneralSubtree(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
