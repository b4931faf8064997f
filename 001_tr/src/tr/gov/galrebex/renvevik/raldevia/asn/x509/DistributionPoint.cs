/*
 * Holds three optional components (a distribution point name, reason flags and a list of issuer
 * names) and converts them to and from BER. decode first clears the fields through init. It then
 * reads each component only if its context-specific tag [0], [1] or [2] comes next, in that order.
 * encode writes only the non-null fields, with the same tags. equals and hashCode treat a null
 * field as absent, and print writes an indented dump that opens with the variable name and closes
 * with a brace.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class DistributionPoint : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55l;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.DistributionPointName distributionPoint;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.ReasonFlags reasons;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames cRLIssuer;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static string[] A;

		static DistributionPoint()
		{
			A = new string[]
			{
				Unscramble("J\u0016>JXV\0"),
				Unscramble("[!\u0013pDK\u0006:K"),
				Unscramble("\u0018\u0008"),
				Unscramble("")
			};
			// Runs after A is filled, once, when the class is first initialised.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		/// <summary>
		/// XORs each character with one of five masks picked by its index modulo 5, so the masks
		/// repeat every five characters. Running the method twice on a string gives back the input,
		/// since XOR undoes itself. Interning makes equal results share one instance.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				// For example, index 7 gives 7 % 5 = 2, so that character is XORed with 95.
				switch (index % 5)
				{
					case 0:
						mask = 56;
						break;
					case 1:
						mask = 115;
						break;
					case 2:
						mask = 95;
						break;
					case 3:
						mask = 57;
						break;
					default:
						mask = 55;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
		public static void ResetStatics()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DistributionPoint()
		{
			// All three fields start null, and null is how this type marks a component as absent.
			init();
		}

		[global::IKVM.Attributes.HideFromJava]
		protected DistributionPoint(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Standard 31-multiplier hash with int wraparound on overflow. A null field is skipped
			// rather than mixed in: with only reasons set and its hash 5, the result is 31 * 1 + 5
			// = 36.
			global::System.Int32 result = 1;
			if ((object)distributionPoint != null)
			{
				result = 31 * result + distributionPoint.hashCode();
			}
			if ((object)reasons != null)
			{
				result = 31 * result + reasons.hashCode();
			}
			if ((object)cRLIssuer != null)
			{
				result = 31 * result + cRLIssuer.hashCode();
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, global::System.Int32 implicitLength)
		{
			// When explicit, the outer tag is matched here and its length is used. Otherwise the
			// caller has already read the tag and passes the contents length.
			global::System.Int32 length = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
				: implicitLength;
			// Clears the fields so that a reused object keeps no component from an earlier decode.
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder elemLength = new global::com.garlabex.asn1j.runtime.IntHolder();
			global::System.Int32 startCount;
			global::System.Int32 consumed;

			// Context class 128 with constructed form 32, tag [0]. The tag is consumed here, so
			// the nested decode gets explicit false and the element length.
			if (context.matchElemTag((global::System.Int16)128, (global::System.Int16)32, 0, elemLength, true))
			{
				startCount = buffer.getByteCount();
				distributionPoint = new tr.gov.galrebex.renvevik.raldevia.asn.x509.DistributionPointName();
				distributionPoint.decode(buffer, false, elemLength.value);
				consumed = buffer.getByteCount() - startCount;
				// The nested decode must use exactly the stated length. The check is skipped only
				// when the length holds -9999.
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}

			// Tag [1] in primitive form (0), unlike the other two, which are constructed.
			if (context.matchElemTag((global::System.Int16)128, (global::System.Int16)0, 1, elemLength, true))
			{
				startCount = buffer.getByteCount();
				reasons = new tr.gov.galrebex.renvevik.raldevia.asn.x509.ReasonFlags();
				reasons.decode(buffer, false, elemLength.value);
				consumed = buffer.getByteCount() - startCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}

			if (context.matchElemTag((global::System.Int16)128, (global::System.Int16)32, 2, elemLength, true))
			{
				startCount = buffer.getByteCount();
				cRLIssuer = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
				cRLIssuer.decode(buffer, false, elemLength.value);
				consumed = buffer.getByteCount() - startCount;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}

			// Content left over that starts with one of the three known tags means a field came
			// out of order or twice. For example, input [1] then [0]: [0] is not next at first,
			// [1] decodes, [2] does not match, and the remaining [0] leads to
			// Asn1SeqOrderException. Any other leftover tag throws nothing here.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals((global::System.Int16)128, (global::System.Int16)32, 0)
					|| nextTag.equals((global::System.Int16)128, (global::System.Int16)0, 1)
					|| nextTag.equals((global::System.Int16)128, (global::System.Int16)32, 2))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override global::System.Int32 encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields go in the reverse of decode order, and each tag-and-length is written after
			// its contents, because it needs their byte count.
			global::System.Int32 totalLength = 0;
			global::System.Int32 elemLength;
			if ((object)cRLIssuer != null)
			{
				elemLength = cRLIssuer.encode(buffer, false);
				elemLength += buffer.encodeTagAndLength((global::System.Int16)128, (global::System.Int16)32, 2, elemLength);
				totalLength += elemLength;
			}
			if ((object)reasons != null)
			{
				elemLength = reasons.encode(buffer, false);
				elemLength += buffer.encodeTagAndLength((global::System.Int16)128, (global::System.Int16)0, 1, elemLength);
				totalLength += elemLength;
			}
			if ((object)distributionPoint != null)
			{
				elemLength = distributionPoint.encode(buffer, false);
				elemLength += buffer.encodeTagAndLength((global::System.Int16)128, (global::System.Int16)32, 0, elemLength);
				totalLength += elemLength;
			}
			if (@explicit)
			{
				// The outer tag is added only when explicit, and its length covers all field
				// bytes. The returned total includes the tag's own bytes.
				totalLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, global::System.Int32 _level)
		{
			// The header line and the closing brace share _level, while each present field prints
			// one level deeper. The labels come from A in the order 3, 0, 1, not in array order.
			indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(A[2]).toString());
			if ((object)distributionPoint != null)
			{
				distributionPoint.print(_out, A[3], _level + 1);
			}
			if ((object)reasons != null)
			{
				reasons.print(_out, A[0], _level + 1);
			}
			if ((object)cRLIssuer != null)
			{
				cRLIssuer.print(_out, A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Shared by the no-argument constructor and decode, so an override changes both.
		/// </summary>
		public virtual void init()
		{
			distributionPoint = null;
			reasons = null;
			cRLIssuer = null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DistributionPoint(tr.gov.galrebex.renvevik.raldevia.asn.x509.DistributionPointName distributionPoint_, tr.gov.galrebex.renvevik.raldevia.asn.x509.ReasonFlags reasons_, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames cRLIssuer_)
		{
			// Stores the given references without calling init, and any of them may be null. A
			// null component is left out of encode, print, hashCode and equals.
			distributionPoint = distributionPoint_;
			reasons = reasons_;
			cRLIssuer = cRLIssuer_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!(obj is DistributionPoint))
			{
				return false;
			}
			DistributionPoint other = (DistributionPoint)obj;

			// Two nulls match, null against non-null fails, and otherwise the field's own equals
			// decides. The same pattern repeats for reasons and cRLIssuer.
			if ((object)distributionPoint == null)
			{
				if ((object)other.distributionPoint != null)
				{
					return false;
				}
			}
			else if (!distributionPoint.equals(other.distributionPoint))
			{
				return false;
			}

			if ((object)reasons == null)
			{
				if ((object)other.reasons != null)
				{
					return false;
				}
			}
			else if (!reasons.equals(other.reasons))
			{
				return false;
			}

			if ((object)cRLIssuer == null)
			{
				if ((object)other.cRLIssuer != null)
				{
					return false;
				}
			}
			else if (!cRLIssuer.equals(other.cRLIssuer))
			{
				return false;
			}

			return true;
		}
	}
}
