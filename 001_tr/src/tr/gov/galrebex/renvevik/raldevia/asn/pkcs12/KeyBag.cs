/*
 * Gives PrivateKeyInfo a distinct type for use as a key bag, adding no fields and no encoding
 * rules of its own. Every constructor forwards to the matching base overload. decode and encode
 * pass straight to the base, so the encoded form is exactly that of PrivateKeyInfo. The static
 * constructor runs PrivateKeyInfo.ClassInitializer before handing Pkcs12ByteData.Bytes to
 * Asn1Type.setKey, the same key call CertBag makes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using Version = tr.gov.galrebex.renvevik.raldevia.asn.x509.Version;
using Attributes = tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	[Serializable]
	public class KeyBag : PrivateKeyInfo
	{
		private const long serialVersionUID = 55L;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void LoadTypeInfo()
		{
		}

		/// <summary>
		/// Adds no initialisation beyond what the base constructor does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KeyBag()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KeyBag(Version version_, AlgorithmIdentifier privateKeyAlgorithm_, Asn1OctetString privateKey_, Attributes attributes_) : base(version_, privateKeyAlgorithm_, privateKey_, attributes_)
		{
		}

		/// <summary>
		/// The three-argument overloads leave out attributes and pass only version, algorithm and
		/// key to the base.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KeyBag(Version version_, AlgorithmIdentifier privateKeyAlgorithm_, Asn1OctetString privateKey_) : base(version_, privateKeyAlgorithm_, privateKey_)
		{
		}

		/// <summary>
		/// These overloads take the version as a long and the key as raw bytes instead of ASN.1
		/// objects; the base overload handles them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KeyBag(long version_, AlgorithmIdentifier privateKeyAlgorithm_, byte[] privateKey_, Attributes attributes_) : base(version_, privateKeyAlgorithm_, privateKey_, attributes_)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KeyBag(long version_, AlgorithmIdentifier privateKeyAlgorithm_, byte[] privateKey_) : base(version_, privateKeyAlgorithm_, privateKey_)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The bool to int and back round trip passes explicit through unchanged, so the base
			// alone decides whether an outer tag is read.
			int num = (@explicit ? 1 : 0);
			base.decode(buffer, num != 0, implicitLength);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Returns the base's encoded byte count unchanged, so callers summing lengths see the
			// same totals as for PrivateKeyInfo.
			int num = (@explicit ? 1 : 0);
			int result = base.encode(buffer, num != 0);
			return result;
		}

		/// <summary>
		/// Serialization constructor; restoring state is left entirely to the base.
		/// </summary>
		[HideFromJava]
		protected KeyBag(SerializationInfo A_0, StreamingContext A_1) : base(A_0, A_1)
		{
		}

		static KeyBag()
		{
			// The base class's initializer runs before setKey, so its static setup is complete
			// when the key call is made.
			PrivateKeyInfo.ClassInitializer();
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}
	}
}
