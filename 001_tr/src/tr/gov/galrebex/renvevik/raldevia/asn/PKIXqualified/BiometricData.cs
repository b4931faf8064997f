/*
 * Maps a record of biometric type, hash algorithm, hash octets and an optional source URI to and
 * from BER, and prints it as indented text. decode clears the fields with init, then reads the
 * elements in fixed order inside one length-bounded context. encode writes the same elements in
 * the reverse order and adds the outer tag only when asked to. All three methods look up field
 * labels and error texts in one static string table that the static constructor fills once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
	[Serializable]
	public class BiometricData : Asn1Type
	{
		private const long serialVersionUID = 55L;
		
		public TypeOfBiometricData typeOfBiometricData;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm;
		public Asn1OctetString biometricDataHash;
		public Asn1IA5String sourceDataUri;
		
		/// <summary>
		/// Five label texts shared by decode, encode and print, so a given field reports the same
		/// label in errors and in printed output.
		/// </summary>
		private static readonly string[] Strings;
		
		/// <summary>
		/// Resets all four fields to null so that a reused instance keeps no value from an earlier
		/// decode.
		/// </summary>
		public virtual void  init()
		{
			typeOfBiometricData = null;
			hashAlgorithm = null;
			biometricDataHash = null;
			sourceDataUri = null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BiometricData()
		{
			init();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BiometricData(TypeOfBiometricData typeOfBiometricData_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, Asn1OctetString biometricDataHash_, Asn1IA5String sourceDataUri_)
		{
			typeOfBiometricData = typeOfBiometricData_;
			hashAlgorithm = hashAlgorithm_;
			biometricDataHash = biometricDataHash_;
			sourceDataUri = sourceDataUri_;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BiometricData(TypeOfBiometricData typeOfBiometricData_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, Asn1OctetString biometricDataHash_)
		{
			typeOfBiometricData = typeOfBiometricData_;
			hashAlgorithm = hashAlgorithm_;
			biometricDataHash = biometricDataHash_;
		}
		/// <summary>
		/// Wraps the raw hash bytes and the URI text in their ASN.1 types here, so callers can pass
		/// plain .NET values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BiometricData(TypeOfBiometricData typeOfBiometricData_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, byte[] biometricDataHash_, System.String sourceDataUri_)
		{
			typeOfBiometricData = typeOfBiometricData_;
			hashAlgorithm = hashAlgorithm_;
			biometricDataHash = new Asn1OctetString(biometricDataHash_);
			sourceDataUri = new Asn1IA5String(sourceDataUri_);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BiometricData(TypeOfBiometricData typeOfBiometricData_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, byte[] biometricDataHash_)
		{
			typeOfBiometricData = typeOfBiometricData_;
			hashAlgorithm = hashAlgorithm_;
			biometricDataHash = new Asn1OctetString(biometricDataHash_);
		}
		/// <summary>
		/// When explicit is true, the outer tag is matched and its length bounds the context.
		/// Otherwise implicitLength, already read by the caller, is used. The first three elements
		/// are required and throw in order if absent. The fourth is optional.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new System.String[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void  decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int explicitLength;
			if (@explicit)
			{
				explicitLength = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			else
			{
				explicitLength = implicitLength;
			}
			int bytelen = explicitLength;
			// Must run before any element is read, because a missing optional sourceDataUri is
			// shown only by the field staying null.
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, bytelen);
			IntHolder elemLen = new IntHolder();
			Asn1Tag tmpTag;
			
			// An empty body fails here with the same error as a wrong first tag.
			if (!context.expired())
			{
				tmpTag = buffer.peekTag();
				// The first element may carry either of two universal tags, 2 or 6, and no other.
				if (tmpTag.equals(0, 0, 2) || tmpTag.equals(0, 0, 6))
				{
					typeOfBiometricData = new TypeOfBiometricData();
					typeOfBiometricData.decode(buffer, true, elemLen.value);
				}
				else
				{
					throw new Asn1MissingRequiredException(buffer, Strings[2]);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Strings[2]);
			}
			
			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				hashAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				hashAlgorithm.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Strings[0]);
			}
			
			if (context.matchElemTag(0, 0, 4, elemLen, false))
			{
				biometricDataHash = new Asn1OctetString();
				biometricDataHash.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Strings[1]);
			}
			
			// A mismatch here is not an error, since this element may be absent.
			if (context.matchElemTag(0, 0, 22, elemLen, false))
			{
				sourceDataUri = new Asn1IA5String();
				sourceDataUri.decode(buffer, true, elemLen.value);
			}
			
			// Bytes left over that carry the tag of an earlier element mean the elements came out
			// of order, so this throws instead of skipping them.
			if (!context.expired())
			{
				tmpTag = buffer.peekTag();
				if (tmpTag.equals(0, 32, 16) || tmpTag.equals(0, 0, 4) || tmpTag.equals(0, 0, 22))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		
		/// <summary>
		/// Writes sourceDataUri first and typeOfBiometricData last, the reverse of the order decode
		/// reads. It returns the total number of bytes written. For example, with 10, 22, 15 and 5
		/// bytes the sum is 52, plus the outer tag and length bytes when explicit is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new System.String[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int encodedLength = 0;
			int totalLength;
			// A null URI is skipped, while each of the other three fields throws when null.
			if (sourceDataUri != null)
			{
				totalLength = sourceDataUri.encode(buffer, true);
				encodedLength += totalLength;
			}
			if (biometricDataHash != null)
			{
				totalLength = biometricDataHash.encode(buffer, true);
				encodedLength += totalLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(Strings[1]);
			}
			if (hashAlgorithm != null)
			{
				totalLength = hashAlgorithm.encode(buffer, true);
				encodedLength += totalLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(Strings[0]);
			}
			if (typeOfBiometricData != null)
			{
				totalLength = typeOfBiometricData.encode(buffer, true);
				encodedLength += totalLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(Strings[2]);
			}
			// The outer tag and length are added only after every element, because its length is
			// the sum of them all.
			if (@explicit)
			{
				encodedLength += buffer.encodeTagAndLength(Asn1Tag.azl, encodedLength);
			}
			return encodedLength;
		}
		
		/// <summary>
		/// Prints only the fields that are non-null, each one level deeper than the enclosing
		/// braces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  print(java.io.PrintStream _out, System.String _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + Strings[3]);
			if (typeOfBiometricData != null)
			{
				typeOfBiometricData.print(_out, Strings[2], _level + 1);
			}
			if (hashAlgorithm != null)
			{
				hashAlgorithm.print(_out, Strings[0], _level + 1);
			}
			if (biometricDataHash != null)
			{
				biometricDataHash.print(_out, Strings[1], _level + 1);
			}
			if (sourceDataUri != null)
			{
				sourceDataUri.print(_out, Strings[4], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		
		/// <summary>
		/// The table must be filled before setKey runs and before any instance uses Strings.
		/// </summary>
		static BiometricData()
		{
			string[] strings = new string[5];
			strings[0] = Reveal("z ^^m~&BDEf)@");
			strings[1] = Reveal("p(B[If3DUhs5L~Ma)");
			strings[2] = Reveal("f8]Sct\u0003DYAw5__OV YW");
			strings[3] = Reveal("2:");
			strings[4] = Reveal("a.XDOw\u0005LBMG3D");
			Strings = strings;
			Asn1Type.setKey(ByteTable.Data);
		}
		
		/// <summary>
		/// Each char is XORed with the key value for its position. Applying this twice gives back
		/// the input. The result is interned, so equal texts share one instance.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ KeyAt(i));
			}
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// The key repeats with period five. Index 7 gives 7 % 5 = 2, which returns 45.
		/// </summary>
		private static int KeyAt(int index)
		{
			switch (index % 5)
			{
				case 0:
					return 18;
				case 1:
					return 65;
				case 2:
					return 45;
				case 3:
					return 54;
				default:
					return 44;
			}
		}
		
		/// <summary>
		/// Restores an instance from serialized data. All of the work is done by the base
		/// constructor.
		/// </summary>
		[HideFromJava]
		protected BiometricData(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
