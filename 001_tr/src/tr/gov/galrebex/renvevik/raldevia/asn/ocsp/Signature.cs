/*
 * Holds an OCSP signature structure and converts it to and from BER through the asn1j runtime. The
 * structure has three parts: an algorithm identifier, a bit-string signature value and an optional
 * certificate sequence. The static constructor sets up the element names used in error messages
 * and printing, and registers key bytes with the runtime. decode reads the three parts in order
 * and rejects a missing required part or a repeated or misplaced one; encode writes them in
 * reverse order; print dumps them as an indented tree.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	[System.Serializable]
	public class Signature : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm;
		public global::com.garlabex.asn1j.runtime.Asn1BitString signature;
		public global::tr.gov.galrebex.renvevik.raldevia.asn.ocsp._SeqOfCertificate certs;
		/// <summary>
		/// Indexed by use: 0 names the signature value, 1 the algorithm, 2 the certificate list,
		/// and 3 is the suffix printed after the variable name.
		/// </summary>
		private static readonly string[] ElementNames;

		static Signature()
		{
			string[] names = new string[4];
			names[0] = Unmask("řÓĿğ");
			names[1] = Unmask("ûùëõĥĂľĹýıĿļ");
			names[2] = Unmask("śśġŢũĹűîôĹü");
			names[3] = Unmask("S\u0001");
			ElementNames = names;
			// Runs once, when the type is first used, so the key is registered before any
			// Signature is built or decoded.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.ocsp.OcspKeyData.KeyBytes);
		}

		/// <summary>
		/// XORs each character with a key that cycles every five positions (115, 122, 14, 102, 64),
		/// then interns the result so equal names share one instance. For example, the character at
		/// index 7 uses 7 % 5 = 2 and is XORed with 14.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 115;
						break;
					case 1:
						mask = 122;
						break;
					case 2:
						mask = 14;
						break;
					case 3:
						mask = 102;
						break;
					default:
						mask = 64;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Warmup()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Signature()
		{
			ClearFields();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging the outer tag is read here and its content length returned;
			// otherwise the caller has already consumed the tag and passes the length in.
			int dataLength = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
				: implicitLength;
			// Resets the fields so that a certs value left from an earlier decode on this instance
			// cannot survive into a message that omits it.
			ClearFields();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, dataLength);
			global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();

			// A universal constructed SEQUENCE (tag 16) must come first; intHolder receives its
			// length for the nested decode.
			if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[1]);
			}
			signatureAlgorithm = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
			signatureAlgorithm.decode(buffer, true, intHolder.value);

			// A universal primitive BIT STRING (tag 3) holding the signature value is required
			// next.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 3, intHolder, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
			}
			signature = new global::com.garlabex.asn1j.runtime.Asn1BitString();
			signature.decode(buffer, true, intHolder.value);

			// The context-specific constructed [0] element is optional; when it is absent, certs
			// stays null from ClearFields.
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
			{
				int startCount = buffer.getByteCount();
				certs = new _SeqOfCertificate();
				certs.decode(buffer, true, intHolder.value);
				int consumed = buffer.getByteCount() - startCount;
				// The nested decode must consume exactly the length announced in the [0] header,
				// unless intHolder holds -9999.
				if (consumed != intHolder.value && intHolder.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}

			// Bytes left in this element are tolerated unless they start with one of this
			// sequence's own tags, which means a part was repeated or out of order.
			if (!asn1BerDecodeContext.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 3) || asn1Tag.equals(128, 32, 0))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Parts are encoded last to first, and each tag and length is written after its
			// contents, so the buffer fills backward; num sums the byte counts that are returned.
			int num = 0;
			int num2;
			if (certs != null)
			{
				num2 = certs.encode(buffer, true);
				// Wraps the certificate sequence in the [0] tag, using num2 as its content length.
				num2 += buffer.encodeTagAndLength(128, 32, 0, num2);
				num += num2;
			}
			if (signature == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);
			}
			num2 = signature.encode(buffer, true);
			num += num2;
			if (signatureAlgorithm == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[1]);
			}
			num2 = signatureAlgorithm.encode(buffer, true);
			num += num2;
			if (@explicit)
			{
				// The outer tag's length is num, the total of all parts; when explicit is false,
				// the caller writes its own tag.
				num += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num);
			}
			return num;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// The header line is the variable name plus a suffix, and the child parts follow one
			// level deeper.
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(ElementNames[3]).toString());
			if (signatureAlgorithm != null)
			{
				signatureAlgorithm.print(_out, ElementNames[1], _level + 1);
			}
			if (signature != null)
			{
				signature.print(_out, ElementNames[0], _level + 1);
			}
			if (certs != null)
			{
				certs.print(_out, ElementNames[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public virtual void ClearFields()
		{
			signatureAlgorithm = null;
			signature = null;
			certs = null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Signature(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm_, global::com.garlabex.asn1j.runtime.Asn1BitString signature_, global::tr.gov.galrebex.renvevik.raldevia.asn.ocsp._SeqOfCertificate certs_)
		{
			signatureAlgorithm = signatureAlgorithm_;
			signature = signature_;
			certs = certs_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Signature(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm_, global::com.garlabex.asn1j.runtime.Asn1BitString signature_)
		{
			signatureAlgorithm = signatureAlgorithm_;
			signature = signature_;
		}

		[global::IKVM.Attributes.HideFromJava]
		protected Signature(global::System.Runtime.Serialization.SerializationInfo _info, global::System.Runtime.Serialization.StreamingContext _context)
			: base(_info, _context)
		{
		}
	}
}
