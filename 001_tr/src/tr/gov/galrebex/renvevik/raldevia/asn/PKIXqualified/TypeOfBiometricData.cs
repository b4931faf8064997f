/*
 * Represents an ASN.1 CHOICE between a predefined biometric type held as an INTEGER and a
 * biometric data object identifier, and converts it to and from BER. decode reads the next tag,
 * rewinds, and hands the buffer to the matching element type, storing the result with setElement
 * under choice 1 or 2. encode dispatches on choiceID the same way. Choice 1 values are limited to
 * 0 or 1 in both directions. print and getElemName take their text from a string table that the
 * static constructor builds with Unscramble.
 */
using System;
using com.garlabex.asn1j.runtime;
using System.Runtime.Serialization;
namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
	[global::System.Serializable]
	public class TypeOfBiometricData : Asn1Choice
	{
		private const long serialVersionUID = 55L;
		public const byte _PREDEFINEDBIOMETRICTYPE = 1;
		public const byte _BIOMETRICDATAOID = 2;
		/// <summary>
		/// Text used in exception messages, print output and element names; the static constructor
		/// fills it once.
		/// </summary>
		private static String[] A;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void ResetState()
		{
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TypeOfBiometricData()
		{
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag asn1Tag = new Asn1Tag();
			// Marks the position before the tag so reset can rewind. Each branch's element decoder
			// then reads the tag again, which is why it is called with explicit set to true.
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(asn1Tag);
			// Records the byte count after the tag and length, as the baseline for the length
			// check at the end.
			int byteCount = buffer.getByteCount();
			// Universal tag number 2 is INTEGER and 6 below is OBJECT IDENTIFIER; any other tag is
			// not a valid option and throws.
			if (asn1Tag.equals(0, 0, 2))
			{
				buffer.reset();
				PredefinedBiometricType predefinedBiometricType = new PredefinedBiometricType();
				predefinedBiometricType.decode(buffer, true, length);
				// Only 0 and 1 pass; a decoded 2, for example, raises a constraint violation that
				// carries the value.
				if (predefinedBiometricType.value != 0L && predefinedBiometricType.value != 1L)
				{
					throw new Asn1ConsVioException(A[0], predefinedBiometricType.value);
				}
				setElement(1, predefinedBiometricType);
			}
			else if (asn1Tag.equals(0, 0, 6))
			{
				buffer.reset();
				Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
				asn1ObjectIdentifier.decode(buffer, true, length);
				setElement(2, asn1ObjectIdentifier);
			}
			else
			{
				throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			// Compares the bytes read since byteCount with the declared length, and a mismatch
			// throws; a length of -9999 skips the check.
			int consumed = buffer.getByteCount() - byteCount;
			if (length != -9999 && length != consumed)
			{
				throw new Asn1InvalidLengthException();
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int len = 0;
			// choiceID is set by setElement, and an unset or other value throws. len is the byte
			// count the element reports writing.
			switch (choiceID)
			{
			case 1:
			{
				PredefinedBiometricType predefinedBiometricType = (PredefinedBiometricType)getElement();
				// Applies the same 0-or-1 rule as decode, so an out-of-range value is rejected
				// before anything is written.
				if (predefinedBiometricType.value != 0L && predefinedBiometricType.value != 1L)
				{
					throw new Asn1ConsVioException(A[0], predefinedBiometricType.value);
				}
				len += predefinedBiometricType.encode(buffer, true);
				break;
			}
			case 2:
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier = (Asn1ObjectIdentifier)getElement();
				len += asn1ObjectIdentifier.encode(buffer, true);
				break;
			}
			default:
				throw new Asn1InvalidChoiceOptionException();
			}
			return len;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, String _varName, int _level)
		{
			// Prints the name followed by A[1], then the current element one level deeper under
			// its choice name, then a closing brace at the original level; with no element set,
			// nothing is nested.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[1]).toString());
			if (this.element != null)
			{
				this.element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		/// <summary>
		/// Maps choice 1 to A[2] and choice 2 to A[4]; any other choiceID, including none set,
		/// gives A[3].
		/// </summary>
		public override String getElemName()
		{
			String result;
			switch (choiceID)
			{
			case 1:
				result = A[2];
				break;
			case 2:
				result = A[4];
				break;
			default:
				result = A[3];
				break;
			}
			return result;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TypeOfBiometricData(byte choiceId_, Asn1Type element_)
		{
			// The byte is cast to sbyte for setElement, and only ids 1 and 2 match the choices
			// that encode accepts.
			setElement((sbyte)choiceId_, element_);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_predefinedBiometricType(PredefinedBiometricType value)
		{
			setElement(1, value);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_biometricDataOid(Asn1ObjectIdentifier value)
		{
			setElement(2, value);
		}
		static TypeOfBiometricData()
		{
			A = new String[]
			{
				Unscramble("O(wTvY3|Uw}3}]vK({SGF*w\u001Ee^6gU"),
				Unscramble("\u001F!"),
				Unscramble("O(wTvY3|Uw}3}]vK({SGF*w"),
				Unscramble("j\u0014VuUv\u0014Wt"),
				Unscramble("]3}]vK({SW^.s\u007Fz[")
			};
			// Runs once before first use of the type, after the string table is built.
			Asn1Type.setKey(ByteTable.Data);
		}
		/// <summary>
		/// XORs each char with a mask chosen by its position mod 5, repeating 63, 90, 18, 48, 19,
		/// then interns the result. Applying it twice returns the input.
		/// </summary>
		private static String Unscramble(String text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 63;
					break;
				case 1:
					mask = 90;
					break;
				case 2:
					mask = 18;
					break;
				case 3:
					mask = 48;
					break;
				default:
					mask = 19;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return String.Intern(new String(chars));
		}
		/// <summary>
		/// Serialization constructor; restores state through the base class.
		/// </summary>
		protected TypeOfBiometricData(SerializationInfo info, StreamingContext ctx) : base(info, ctx)
		{
		}
	}
}
