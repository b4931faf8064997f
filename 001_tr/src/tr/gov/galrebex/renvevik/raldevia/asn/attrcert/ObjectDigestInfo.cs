/*
 * Holds one ASN.1 SEQUENCE of four fields: an ENUMERATED value, an optional OBJECT IDENTIFIER, a
 * constructed SEQUENCE read as an AlgorithmIdentifier, and a BIT STRING. decode reads them in that
 * order from a BER buffer and throws when a required one is missing or a field tag shows up again
 * afterwards. encode writes them last to first and returns the summed byte count. print writes an
 * indented dump closed by a brace. The field labels used in exceptions and printing come from the
 * static table A.
 */
using System;

using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	[Serializable]
	public class ObjectDigestInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Required: decode and encode both throw Asn1MissingRequiredException when it is absent.
		/// </summary>
		public ObjectDigestInfo_digestedObjectType digestedObjectType;

		/// <summary>
		/// Optional: encode and print skip it when null, and decode leaves it null when the next
		/// tag is not universal 6.
		/// </summary>
		public Asn1ObjectIdentifier otherObjectTypeID;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm;

		public Asn1BitString objectDigest;

		/// <summary>
		/// Labels at indexes 0 to 4 are shared by decode, encode and print; print alone uses index
		/// 2, and index 3 only as its header suffix.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static String[] A;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ObjectDigestInfo()
		{
			this.digestedObjectType = null;
			this.init();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer _buffer, bool _explicit, int _implicitLength)
		{
			// When explicit, the outer tag is matched here and its length returned; otherwise the
			// caller has already consumed the tag and passes the length in.
			int num6 = _explicit ? Asn1Type.matchTag(_buffer, Asn1Tag.azl) : _implicitLength;
			// Clears all fields so a reused instance keeps no optional value from an earlier
			// decode.
			this.init();
			// The context bounds reads to num6 bytes, so expired() later tells whether any content
			// is left.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(_buffer, num6);
			IntHolder intHolder = new IntHolder();
			// Arguments are class, form and tag number, here universal primitive 10; on a match
			// intHolder holds the element length that is passed on to the decode call.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 10, intHolder, false))
			{
				int num7 = _buffer.decodeEnumValue(Asn1Enumerated.EnumeratedTag, true, intHolder.value);
				this.digestedObjectType = ObjectDigestInfo_digestedObjectType.valueOf(num7);
			}
			else
			{
				throw new Asn1MissingRequiredException(_buffer, ObjectDigestInfo.A[4]);
			}
			// A miss here is not an error, so decoding continues with the next field.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
			{
				this.otherObjectTypeID = new Asn1ObjectIdentifier();
				this.otherObjectTypeID.decode(_buffer, true, intHolder.value);
			}
			// Form 32 marks a constructed encoding, and tag 16 is SEQUENCE.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.digestAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				this.digestAlgorithm.decode(_buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(_buffer, ObjectDigestInfo.A[0]);
			}
			if (asn1BerDecodeContext.matchElemTag(0, 0, 3, intHolder, false))
			{
				this.objectDigest = new Asn1BitString();
				this.objectDigest.decode(_buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(_buffer, ObjectDigestInfo.A[1]);
			}
			// Trailing content is tolerated unless it starts with one of the four field tags,
			// which would mean a repeated or misordered field.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = _buffer.peekTag();
				if (asn1Tag.equals(0, 0, 10) || asn1Tag.equals(0, 0, 6) || asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 3))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer _buffer, bool _explicit)
		{
			int num3 = 0;
			int num4;
			// Fields go in reverse schema order and the tag and length come last, so num3 already
			// holds the full contents length when encodeTagAndLength runs.
			if (this.objectDigest != null)
			{
				num4 = this.objectDigest.encode(_buffer, true);
				num3 += num4;
			}
			else
			{
				throw new Asn1MissingRequiredException(ObjectDigestInfo.A[1]);
			}
			if (this.digestAlgorithm != null)
			{
				num4 = this.digestAlgorithm.encode(_buffer, true);
				num3 += num4;
			}
			else
			{
				throw new Asn1MissingRequiredException(ObjectDigestInfo.A[0]);
			}
			if (this.otherObjectTypeID != null)
			{
				num4 = this.otherObjectTypeID.encode(_buffer, true);
				num3 += num4;
			}
			if (this.digestedObjectType != null)
			{
				num4 = this.digestedObjectType.encode(_buffer, true);
				num3 += num4;
			}
			else
			{
				throw new Asn1MissingRequiredException(ObjectDigestInfo.A[4]);
			}
			if (_explicit)
			{
				// Example with no OID: a 3-byte enumerated value, a 15-byte algorithm and a
				// 10-byte digest make num3 28; if the tag and length take 2 bytes, 30 is returned.
				num3 += _buffer.encodeTagAndLength(Asn1Tag.azl, num3);
			}
			return num3;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, String _varName, int _level)
		{
			indent(_out, _level);
			// Child fields print one level deeper, and the closing brace returns to this level.
			_out.println(new java.lang.StringBuilder().append(_varName).append(ObjectDigestInfo.A[3]).toString());
			if (this.digestedObjectType != null)
			{
				this.digestedObjectType.print(_out, ObjectDigestInfo.A[4], _level + 1);
			}
			if (this.otherObjectTypeID != null)
			{
				this.otherObjectTypeID.print(_out, ObjectDigestInfo.A[2], _level + 1);
			}
			if (this.digestAlgorithm != null)
			{
				this.digestAlgorithm.print(_out, ObjectDigestInfo.A[0], _level + 1);
			}
			if (this.objectDigest != null)
			{
				this.objectDigest.print(_out, ObjectDigestInfo.A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Called by the no-argument constructor and at the start of decode.
		/// </summary>
		public virtual void init()
		{
			this.digestedObjectType = null;
			this.otherObjectTypeID = null;
			this.digestAlgorithm = null;
			this.objectDigest = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ObjectDigestInfo(ObjectDigestInfo_digestedObjectType _digestedObjectType, Asn1ObjectIdentifier _otherObjectTypeID, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier _digestAlgorithm, Asn1BitString _objectDigest)
		{
			this.digestedObjectType = null;
			this.digestedObjectType = _digestedObjectType;
			this.otherObjectTypeID = _otherObjectTypeID;
			this.digestAlgorithm = _digestAlgorithm;
			this.objectDigest = _objectDigest;
		}

		/// <summary>
		/// Leaves otherObjectTypeID null, so encode omits it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ObjectDigestInfo(ObjectDigestInfo_digestedObjectType _digestedObjectType, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier _digestAlgorithm, Asn1BitString _objectDigest)
		{
			this.digestedObjectType = null;
			this.digestedObjectType = _digestedObjectType;
			this.digestAlgorithm = _digestAlgorithm;
			this.objectDigest = _objectDigest;
		}

		/// <summary>
		/// Wraps the raw arc array in a new Asn1ObjectIdentifier.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ObjectDigestInfo(ObjectDigestInfo_digestedObjectType _digestedObjectType, int[] _otherObjectTypeID, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier _digestAlgorithm, Asn1BitString _objectDigest)
		{
			this.digestedObjectType = null;
			this.digestedObjectType = _digestedObjectType;
			this.otherObjectTypeID = new Asn1ObjectIdentifier(_otherObjectTypeID);
			this.digestAlgorithm = _digestAlgorithm;
			this.objectDigest = _objectDigest;
		}

		/// <summary>
		/// Runs once before the type is first used, so A is filled before any method indexes it; it
		/// then passes AttrCertByteData.PayloadBytes to Asn1Type.setKey.
		/// </summary>
		static ObjectDigestInfo()
		{
			String[] array = new String[5];
			array[0] = ObjectDigestInfo.Unmask("");
			array[1] = ObjectDigestInfo.Unmask("");
			array[2] = ObjectDigestInfo.Unmask("");
			array[3] = ObjectDigestInfo.Unmask("i;");
			array[4] = ObjectDigestInfo.Unmask("");
			ObjectDigestInfo.A = array;
			Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttrCertByteData.PayloadBytes);
		}

		/// <summary>
		/// XORs each character with one of five fixed values chosen by index modulo 5, so index 6
		/// uses 64. The result is interned, so equal results share one instance.
		/// </summary>
		private static String Unmask(String text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 73;
					break;
				case 1:
					key = 64;
					break;
				case 2:
					key = 119;
					break;
				case 3:
					key = 99;
					break;
				default:
					key = 40;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return String.Intern(new String(chars));
		}

		/// <summary>
		/// Serialization constructor that adds nothing beyond the base constructor.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected ObjectDigestInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
