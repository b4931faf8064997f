/*
 * Holds a BER SEQUENCE with one required status and three optional fields, and converts it to and
 * from bytes. decode reads the fields in order: status, then context-tagged [0] newSigCert, [1]
 * caCerts and [2] keyPairHist. encode writes them from last to first and adds the outer tag once
 * the content length is known. A static string table A, built when the class loads, supplies the
 * labels for print and the text for missing-field exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;
using com.garlabex.asn1j.runtime;
using java.io;


namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{

	[Serializable]
	public class KeyRecRepContent : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public PKIStatusInfo status;
		public CMPCertificate newSigCert;
		public KeyRecRepContent_caCerts caCerts;
		public KeyRecRepContent_keyPairHist keyPairHist;

		/// <summary>
		/// Five strings restored by Unscramble in the static constructor; print uses indexes 0 to
		/// 4, and both exceptions use index 4.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void MarkLoaded()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyRecRepContent()
		{
			// Every field starts as null, so encode throws until status is set.
			this.ResetFields();
		}

		public virtual void ResetFields()
		{
			status = null;
			newSigCert = null;
			caCerts = null;
			keyPairHist = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyRecRepContent(PKIStatusInfo status_, CMPCertificate newSigCert_, KeyRecRepContent_caCerts caCerts_, KeyRecRepContent_keyPairHist keyPairHist_)
		{
			status = status_;
			newSigCert = newSigCert_;
			caCerts = caCerts_;
			keyPairHist = keyPairHist_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyRecRepContent(PKIStatusInfo status_)
		{
			// The three optional fields stay null and are skipped by encode and print.
			status = status_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the outer tag is matched and its length is used; otherwise the
			// caller-supplied implicitLength bounds the content.
			int implicitLength2 = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Clears values left from an earlier decode, so absent optional elements end up null.
			ResetFields();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, implicitLength2);
			IntHolder intHolder = new IntHolder();
			// The first element must carry class 0, constructed, number 16; anything else means
			// status is missing and decoding stops.
			if (asn1BerDecodeContext.matchElemTag((short)0, 32, 16, intHolder, false))
			{
				status = new PKIStatusInfo();
				status.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[4]);
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				newSigCert = new CMPCertificate();
				newSigCert.decode(buffer, true, intHolder.value);
				int num4 = buffer.getByteCount() - byteCount;
				// The bytes consumed inside the [0] wrapper must equal its declared length; a
				// length of -9999 is exempt from this check.
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, false))
			{
				caCerts = new KeyRecRepContent_caCerts();
				caCerts.decode(buffer, true, intHolder.value);
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 2, intHolder, false))
			{
				keyPairHist = new KeyRecRepContent_keyPairHist();
				keyPairHist.decode(buffer, true, intHolder.value);
			}
			// If content remains and the next tag is one already handled, the elements arrived out
			// of order.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 32, 16) || asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1) || asn1Tag.equals(128, 32, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = @explicit ? 1 : 0;
			int num2 = 0;
			if (keyPairHist != null)
			{
				// Fields are encoded last to first, so status, written last here, comes first in
				// the output.
				int num3 = keyPairHist.encode(buffer, true);
				num2 += num3;
			}
			if (caCerts != null)
			{
				int num3 = caCerts.encode(buffer, true);
				num2 += num3;
			}
			if (newSigCert != null)
			{
				int num3 = newSigCert.encode(buffer, true);
				// Only newSigCert gets its [0] tag and length added here; the other optional
				// fields are encoded with explicit true and write their own tags.
				num3 += buffer.encodeTagAndLength(128, 32, 0, num3);
				num2 += num3;
			}
			if (status != null)
			{
				int num3 = status.encode(buffer, true);
				num2 += num3;
			}
			else
			{
				// A null status fails the encode after the optional fields have already been
				// written to the buffer.
				throw new Asn1MissingRequiredException(A[4]);
			}
			if (num != 0)
			{
				// The outer tag wraps the summed length of every field written above.
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints the variable name followed by A[0], then each non-null field one level
			// deeper, then a closing brace.
			_out.println(new StringBuilder().append(_varName).append(A[0]).toString());
			if (status != null)
			{
				status.print(_out, A[4], _level + 1);
			}
			if (newSigCert != null)
			{
				newSigCert.print(_out, A[2], _level + 1);
			}
			if (caCerts != null)
			{
				caCerts.print(_out, A[3], _level + 1);
			}
			if (keyPairHist != null)
			{
				keyPairHist.print(_out, A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static KeyRecRepContent()
		{
			string[] array = new string[5] { "1\"", "z<v,7x+G\u0015%e", "{sB#g", "r8L\u0019$e*", "b-n\u0008#b" };
			for (int num = 0; num < array.Length; num++)
			{
				array[num] = Unscramble(array[num]);
			}
			A = array;
			// Registers CmpKeyHolder.Key2 with Asn1Type each time this class is initialized.
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// The mask cycles with the position modulo 5; for example, index 6 gives 6 % 5 =
				// 1, so it uses mask 89.
				switch (i % 5)
				{
				case 0:
					mask = 17;
					break;
				case 1:
					mask = 89;
					break;
				case 2:
					mask = 15;
					break;
				case 3:
					mask = 124;
					break;
				default:
					mask = 86;
					break;
				}
				// XOR with the same mask is its own inverse, so applying it twice returns the
				// input.
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning makes equal results share one string instance.
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Serialization constructor; all state handling is left to the base class.
		/// </summary>
		[HideFromJava]
		protected KeyRecRepContent(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
