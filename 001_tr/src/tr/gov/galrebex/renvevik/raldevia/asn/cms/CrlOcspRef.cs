/*
 * Holds up to three optional references (crlids, ocspids, otherRev) and converts them to and from
 * BER as a sequence whose fields carry context-specific constructed tags [0], [1] and [2]. decode
 * clears the fields, then tries each tag in order, decoding the matching element and checking that
 * it consumed exactly its stated length. encode writes the present fields back with their tags,
 * and print dumps them indented. The static constructor builds the labels print uses and passes a
 * data block to Asn1Type.setKey.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class CrlOcspRef : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CRLListID crlids;

		public OcspListID ocspids;

		public OtherRevRefs otherRev;

		private static string[] labels;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CrlOcspRef()
		{
			ClearFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool _explicit, int implicitLength)
		{
			int length;
			if (_explicit)
			{
				// When explicit, the outer tag is matched and its length read; otherwise the
				// caller supplies the length.
				length = matchTag(buffer, Asn1Tag.azl);
			}
			else
			{
				length = implicitLength;
			}
			// Reset so a reused instance keeps no field that is absent from this input.
			ClearFields();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// 128 and 32 are the BER context-specific class and constructed form bits, so this
			// matches tag [0]; if it is absent the field stays null.
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				crlids = new CRLListID();
				crlids.decode(buffer, true, intHolder.value);
				int num3 = buffer.getByteCount() - byteCount;
				// The bytes consumed must equal the element length, except when the holder reports
				// -9999, where the check is skipped.
				if (num3 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, true))
			{
				int byteCount2 = buffer.getByteCount();
				ocspids = new OcspListID();
				ocspids.decode(buffer, true, intHolder.value);
				int num4 = buffer.getByteCount() - byteCount2;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 2, intHolder, true))
			{
				int byteCount3 = buffer.getByteCount();
				otherRev = new OtherRevRefs();
				otherRev.decode(buffer, true, intHolder.value);
				int num5 = buffer.getByteCount() - byteCount3;
				if (num5 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// A leftover [0], [1] or [2] tag means a field came twice or out of order: for input
			// [1] then [0], [0] is not matched first, [1] is decoded, and the peek then sees [0].
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1) || asn1Tag.equals(128, 32, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool _explicit)
		{
			int num = 0;
			// Fields are written in reverse of decode order, [2] first; each tag and length is
			// written after its content, whose size it needs, and all sizes add into the returned
			// total.
			if (otherRev != null)
			{
				int num2 = otherRev.encode(buffer, true);
				num2 += buffer.encodeTagAndLength(128, 32, 2, num2);
				num += num2;
			}
			if (ocspids != null)
			{
				int num2 = ocspids.encode(buffer, true);
				num2 += buffer.encodeTagAndLength(128, 32, 1, num2);
				num += num2;
			}
			if (crlids != null)
			{
				int num2 = crlids.encode(buffer, true);
				num2 += buffer.encodeTagAndLength(128, 32, 0, num2);
				num += num2;
			}
			if (_explicit)
			{
				// The outer tag covers the summed length of all fields.
				num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// labels[1] follows the name and a closing brace ends the block; labels 3, 0 and 2
			// name the fields.
			_out.println(new java.lang.StringBuilder().append(_varName).append(labels[1]).toString());
			if (crlids != null)
			{
				crlids.print(_out, labels[3], _level + 1);
			}
			if (ocspids != null)
			{
				ocspids.print(_out, labels[0], _level + 1);
			}
			if (otherRev != null)
			{
				otherRev.print(_out, labels[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public virtual void ClearFields()
		{
			crlids = null;
			ocspids = null;
			otherRev = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CrlOcspRef(CRLListID crlids_, OcspListID ocspids_, OtherRevRefs otherRev_)
		{
			crlids = crlids_;
			ocspids = ocspids_;
			otherRev = otherRev_;
		}

		static CrlOcspRef()
		{
			// Labels are built once when the type loads; print depends on this index order.
			string[] array = new string[4];
			array[0] = Unscramble("0KoQt;[");
			array[1] = Unscramble("\u007FS");
			array[2] = Unscramble("0\\tDo\rMj");
			array[3] = Unscramble("<ZpHy,");
			labels = array;
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		private static string Unscramble(string text)
		{
			// Each char is XORed with a key picked by its position mod 5, so position 7 uses key
			// 28; XOR undoes itself, and the result is interned.
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 95;
						break;
					case 1:
						key = 40;
						break;
					case 2:
						key = 28;
						break;
					case 3:
						key = 33;
						break;
					default:
						key = 29;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The serialization constructor passes its arguments straight to the base.
		/// </summary>
		[HideFromJava]
		protected CrlOcspRef(SerializationInfo _param1, StreamingContext _param2)
			: base(_param1, _param2)
		{
		}
	}
}
