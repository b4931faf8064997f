/*
 * Models a SEQUENCE of six optional elements, context-tagged [0] through [5], and converts it to
 * and from BER through the runtime's decode and encode buffers. decode resets every field first,
 * then matches each tag in ascending order. Elements missing from the input keep the reset values:
 * null for the two object fields and false for the four booleans. encode does the reverse, leaving
 * out null objects and booleans that are false, and writes the fields from last to first. equals,
 * hashCode and print each walk the same six fields with null checks, and print takes its field
 * names from the Labels table built once in the static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class IssuingDistributionPoint : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		/// <summary>
		/// Seven strings produced by DecodeLabel when the class is first used; print reads them by
		/// fixed index, so reordering the initializer changes the name each field prints under.
		/// </summary>
		private static readonly string[] Labels;

		static IssuingDistributionPoint()
		{
			Labels = new string[]
			{
				DecodeLabel("Wx!O#Wx9W\tVe\u000CB\u0014J\u007F/C\u0014]U(D\u0014K"),
				DecodeLabel("Qx)_\u0012]u9u2t"),
				DecodeLabel("Wx!O#Wx9W\tVe\u000Ew#]d9E"),
				DecodeLabel("Wx!O#Wx9W\tVe\u0018E\u0005JU(D\u0014K"),
				DecodeLabel("Wx!O3W{(d\u0005Ye\"X\u0013"),
				DecodeLabel("\u0018m"),
				DecodeLabel("\\\u007F>B\u0012Qt8B\tWx\u001DY\tVb")
			};
			// Passes EncodingKeys2.KeyHolder to the runtime's static setKey, once per class
			// initialization, after the labels are built.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		/// <summary>
		/// Returns a string of the same length in which each character is XORed with one of five
		/// masks picked by its position, then interned so that equal results share one instance.
		/// </summary>
		private static string DecodeLabel(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				// The masks repeat every five characters; for example, index 7 gives 7 % 5 = 2 and
				// uses mask 77, and index 10 wraps back to mask 56.
				switch (index % 5)
				{
					case 0:
						mask = 56;
						break;
					case 1:
						mask = 22;
						break;
					case 2:
						mask = 77;
						break;
					case 3:
						mask = 54;
						break;
					default:
						mask = 96;
						break;
				}
				// Every mask is below 128, so the XOR changes only the low seven bits and the
				// result stays a valid char.
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IssuingDistributionPoint()
		{
			// Sets the same defaults that decode relies on: null objects and false booleans.
			ResetFields();
		}

		[HideFromJava]
		protected IssuingDistributionPoint(SerializationInfo P_0, StreamingContext P_1)
			: base(P_0, P_1)
		{
		}

		/// <summary>
		/// Element [0], the only element tagged with the constructed flag (32); null means absent.
		/// </summary>
		public DistributionPointName distributionPoint;

		/// <summary>
		/// Element [1]; like the other three booleans, a value of false is left out by encode.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1Boolean onlyContainsUserCerts;

		public global::com.garlabex.asn1j.runtime.Asn1Boolean onlyContainsCACerts;

		/// <summary>
		/// Element [3]; encode writes it whenever it is non-null, with no default check.
		/// </summary>
		public ReasonFlags onlySomeReasons;

		public global::com.garlabex.asn1j.runtime.Asn1Boolean indirectCRL;

		public global::com.garlabex.asn1j.runtime.Asn1Boolean onlyContainsAttributeCerts;

		private const long serialVersionUID = 55L;

		/// <summary>
		/// Wraps each bool in a new Asn1Boolean, so none of the four boolean fields is null
		/// afterwards; the two object arguments are stored as given and may be null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IssuingDistributionPoint(DistributionPointName distributionPoint_, bool onlyContainsUserCerts_, bool onlyContainsCACerts_, ReasonFlags onlySomeReasons_, bool indirectCRL_, bool onlyContainsAttributeCerts_)
		{
			distributionPoint = distributionPoint_;
			onlyContainsUserCerts = new global::com.garlabex.asn1j.runtime.Asn1Boolean(onlyContainsUserCerts_);
			onlyContainsCACerts = new global::com.garlabex.asn1j.runtime.Asn1Boolean(onlyContainsCACerts_);
			onlySomeReasons = onlySomeReasons_;
			indirectCRL = new global::com.garlabex.asn1j.runtime.Asn1Boolean(indirectCRL_);
			onlyContainsAttributeCerts = new global::com.garlabex.asn1j.runtime.Asn1Boolean(onlyContainsAttributeCerts_);
		}

		/// <summary>
		/// Because this virtual method is called from the default constructor, an override runs
		/// before the subclass's own constructor body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ResetFields()
		{
			distributionPoint = null;
			onlyContainsUserCerts = new global::com.garlabex.asn1j.runtime.Asn1Boolean(false);
			onlyContainsCACerts = new global::com.garlabex.asn1j.runtime.Asn1Boolean(false);
			onlySomeReasons = null;
			indirectCRL = new global::com.garlabex.asn1j.runtime.Asn1Boolean(false);
			onlyContainsAttributeCerts = new global::com.garlabex.asn1j.runtime.Asn1Boolean(false);
		}

		/// <summary>
		/// Stores the given references directly; a null boolean is skipped by encode, hashCode and
		/// print, and equals treats it as equal only to null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IssuingDistributionPoint(DistributionPointName distributionPoint_, global::com.garlabex.asn1j.runtime.Asn1Boolean onlyContainsUserCerts_, global::com.garlabex.asn1j.runtime.Asn1Boolean onlyContainsCACerts_, ReasonFlags onlySomeReasons_, global::com.garlabex.asn1j.runtime.Asn1Boolean indirectCRL_, global::com.garlabex.asn1j.runtime.Asn1Boolean onlyContainsAttributeCerts_)
		{
			distributionPoint = distributionPoint_;
			onlyContainsUserCerts = onlyContainsUserCerts_;
			onlyContainsCACerts = onlyContainsCACerts_;
			onlySomeReasons = onlySomeReasons_;
			indirectCRL = indirectCRL_;
			onlyContainsAttributeCerts = onlyContainsAttributeCerts_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!(obj is IssuingDistributionPoint))
			{
				return false;
			}
			IssuingDistributionPoint issuingDistributionPoint = (IssuingDistributionPoint)obj;
			// Each field uses the same rule: two nulls match, a null never matches a non-null, and
			// otherwise the field's own equals decides.
			if (distributionPoint == null)
			{
				if (issuingDistributionPoint.distributionPoint != null)
				{
					return false;
				}
			}
			else if (!distributionPoint.equals(issuingDistributionPoint.distributionPoint))
			{
				return false;
			}
			if (onlyContainsUserCerts == null)
			{
				if (issuingDistributionPoint.onlyContainsUserCerts != null)
				{
					return false;
				}
			}
			else if (!onlyContainsUserCerts.equals(issuingDistributionPoint.onlyContainsUserCerts))
			{
				return false;
			}
			if (onlyContainsCACerts == null)
			{
				if (issuingDistributionPoint.onlyContainsCACerts != null)
				{
					return false;
				}
			}
			else if (!onlyContainsCACerts.equals(issuingDistributionPoint.onlyContainsCACerts))
			{
				return false;
			}
			if (onlySomeReasons == null)
			{
				if (issuingDistributionPoint.onlySomeReasons != null)
				{
					return false;
				}
			}
			else if (!onlySomeReasons.equals(issuingDistributionPoint.onlySomeReasons))
			{
				return false;
			}
			if (indirectCRL == null)
			{
				if (issuingDistributionPoint.indirectCRL != null)
				{
					return false;
				}
			}
			else if (!indirectCRL.equals(issuingDistributionPoint.indirectCRL))
			{
				return false;
			}
			if (onlyContainsAttributeCerts == null)
			{
				if (issuingDistributionPoint.onlyContainsAttributeCerts != null)
				{
					return false;
				}
			}
			else if (!onlyContainsAttributeCerts.equals(issuingDistributionPoint.onlyContainsAttributeCerts))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Starts at 1 and folds in each non-null field with a multiplier of 31; null fields are
		/// skipped rather than adding 0, so an instance with only distributionPoint set, hashing to
		/// h, gives 31 * 1 + h = 31 + h.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int num = 1;
			if (distributionPoint != null)
			{
				num = 31 * num + distributionPoint.hashCode();
			}
			if (onlyContainsUserCerts != null)
			{
				num = 31 * num + onlyContainsUserCerts.hashCode();
			}
			if (onlyContainsCACerts != null)
			{
				num = 31 * num + onlyContainsCACerts.hashCode();
			}
			if (onlySomeReasons != null)
			{
				num = 31 * num + onlySomeReasons.hashCode();
			}
			if (indirectCRL != null)
			{
				num = 31 * num + indirectCRL.hashCode();
			}
			if (onlyContainsAttributeCerts != null)
			{
				num = 31 * num + onlyContainsAttributeCerts.hashCode();
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// In explicit mode the outer SEQUENCE tag is read here and its length used; in
			// implicit mode the caller has already consumed the tag and passes the length in.
			int length = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_CONSTRUCT_SEQ_OR_SET)
				: implicitLength;
			// Resetting before matching stops a reused instance from keeping elements from an
			// earlier decode that this input omits.
			ResetFields();
			// The context limits element matching to length bytes of the buffer, and expired()
			// below reports whether they are used up.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder tmpLengthHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			// Tag class 128 is context-specific; the length of a matched element is written into
			// tmpLengthHolder and handed to the inner decode.
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)32, 0, tmpLengthHolder, true))
			{
				// The byte count before and after the inner decode gives the bytes it consumed; a
				// mismatch with the declared length throws, unless the holder contains -9999,
				// which skips the check.
				int byteCount = buffer.getByteCount();
				distributionPoint = new DistributionPointName();
				distributionPoint.decode(buffer, false, tmpLengthHolder.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != tmpLengthHolder.value && tmpLengthHolder.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			// Elements [1] to [5] are primitive (flag 0) and use the same measure-and-compare
			// pattern as [0].
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)0, 1, tmpLengthHolder, true))
			{
				int byteCount = buffer.getByteCount();
				onlyContainsUserCerts = new global::com.garlabex.asn1j.runtime.Asn1Boolean();
				onlyContainsUserCerts.decode(buffer, false, tmpLengthHolder.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != tmpLengthHolder.value && tmpLengthHolder.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)0, 2, tmpLengthHolder, true))
			{
				int byteCount = buffer.getByteCount();
				onlyContainsCACerts = new global::com.garlabex.asn1j.runtime.Asn1Boolean();
				onlyContainsCACerts.decode(buffer, false, tmpLengthHolder.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != tmpLengthHolder.value && tmpLengthHolder.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)0, 3, tmpLengthHolder, true))
			{
				int byteCount = buffer.getByteCount();
				onlySomeReasons = new ReasonFlags();
				onlySomeReasons.decode(buffer, false, tmpLengthHolder.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != tmpLengthHolder.value && tmpLengthHolder.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)0, 4, tmpLengthHolder, true))
			{
				int byteCount = buffer.getByteCount();
				indirectCRL = new global::com.garlabex.asn1j.runtime.Asn1Boolean();
				indirectCRL.decode(buffer, false, tmpLengthHolder.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != tmpLengthHolder.value && tmpLengthHolder.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, (short)0, 5, tmpLengthHolder, true))
			{
				int byteCount = buffer.getByteCount();
				onlyContainsAttributeCerts = new global::com.garlabex.asn1j.runtime.Asn1Boolean();
				onlyContainsAttributeCerts.decode(buffer, false, tmpLengthHolder.value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != tmpLengthHolder.value && tmpLengthHolder.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			// Leftover bytes that start with one of the six tags mean an element arrived out of
			// order or twice; for example, input [2] then [1] skips [1], matches [2], and then
			// finds [1] left over.
			if (!asn1BerDecodeContext.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals((short)128, (short)32, 0)
					|| asn1Tag.equals((short)128, (short)0, 1)
					|| asn1Tag.equals((short)128, (short)0, 2)
					|| asn1Tag.equals((short)128, (short)0, 3)
					|| asn1Tag.equals((short)128, (short)0, 4)
					|| asn1Tag.equals((short)128, (short)0, 5))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Each element's content is written before its tag and length, and the fields run from
			// [5] down to [0], so the buffer builds the output from back to front.
			int num2 = 0;
			int num3;
			// A false boolean is left out, so an explicit false read by decode is not written back
			// and the encoded bytes can be shorter than the input.
			if (onlyContainsAttributeCerts != null && !onlyContainsAttributeCerts.equals(false))
			{
				num3 = onlyContainsAttributeCerts.encode(buffer, false);
				// The tag and length are written over the content length num3, and their byte
				// count is added so num3 covers the whole element.
				num3 += buffer.encodeTagAndLength((short)128, (short)0, 5, num3);
				num2 += num3;
			}
			if (indirectCRL != null && !indirectCRL.equals(false))
			{
				num3 = indirectCRL.encode(buffer, false);
				num3 += buffer.encodeTagAndLength((short)128, (short)0, 4, num3);
				num2 += num3;
			}
			if (onlySomeReasons != null)
			{
				num3 = onlySomeReasons.encode(buffer, false);
				num3 += buffer.encodeTagAndLength((short)128, (short)0, 3, num3);
				num2 += num3;
			}
			if (onlyContainsCACerts != null && !onlyContainsCACerts.equals(false))
			{
				num3 = onlyContainsCACerts.encode(buffer, false);
				num3 += buffer.encodeTagAndLength((short)128, (short)0, 2, num3);
				num2 += num3;
			}
			if (onlyContainsUserCerts != null && !onlyContainsUserCerts.equals(false))
			{
				num3 = onlyContainsUserCerts.encode(buffer, false);
				num3 += buffer.encodeTagAndLength((short)128, (short)0, 1, num3);
				num2 += num3;
			}
			if (distributionPoint != null)
			{
				num3 = distributionPoint.encode(buffer, false);
				num3 += buffer.encodeTagAndLength((short)128, (short)32, 0, num3);
				num2 += num3;
			}
			// Only explicit mode adds the outer SEQUENCE header; for example, 6 bytes of elements
			// get a header written over length 6, and the returned total includes that header.
			if (@explicit)
			{
				num2 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.UNI_CONSTRUCT_SEQ_OR_SET, num2);
			}
			return num2;
		}

		/// <summary>
		/// Prints a block headed by the variable name and Labels[5], with each non-null field one
		/// level deeper under its label and a closing brace back at the original level.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + Labels[5]);
			if (distributionPoint != null)
			{
				distributionPoint.print(_out, Labels[6], _level + 1);
			}
			if (onlyContainsUserCerts != null)
			{
				onlyContainsUserCerts.print(_out, Labels[3], _level + 1);
			}
			if (onlyContainsCACerts != null)
			{
				onlyContainsCACerts.print(_out, Labels[2], _level + 1);
			}
			if (onlySomeReasons != null)
			{
				onlySomeReasons.print(_out, Labels[4], _level + 1);
			}
			if (indirectCRL != null)
			{
				indirectCRL.print(_out, Labels[1], _level + 1);
			}
			if (onlyContainsAttributeCerts != null)
			{
				onlyContainsAttributeCerts.print(_out, Labels[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
	}
}
