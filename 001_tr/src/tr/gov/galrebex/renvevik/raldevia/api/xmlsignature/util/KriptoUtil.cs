/*
 * Computes message digests for XML signature processing, over either a byte array or an input
 * stream. The algorithm is given either directly as a DigestAlg or through a DigestMethod. The
 * DigestMethod overloads only pull out the algorithm and forward to the DigestAlg overloads. Those
 * call DigestUtil and turn a failure into an XMLSignatureException that carries a shared message
 * and the algorithm.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

public class KriptoUtil : Object
{
	/// <summary>
	/// Built once, when the class loads, by Unmask; used as the message of every wrapped digest
	/// failure, with the algorithm as its only argument.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
	private static string digestErrorMessage = Unmask("b\r4r!tQ-o:w\u000B)3;f\u000C.", new int[] { 7, 127, 70, 29, 83 });

	/// <summary>
	/// Restores a string by XORing each character with keys[i % keys.Length], so the keys repeat in
	/// a cycle; with five keys, the character at index 7 uses keys[2]. The length is unchanged and
	/// the result is interned.
	/// </summary>
	private static string Unmask(string text, int[] keys)
	{
		char[] chars = text.ToCharArray();
		for (int i = 0; i < chars.Length; i++)
		{
			chars[i] = (char)(chars[i] ^ keys[i % keys.Length]);
		}
		return String.instancehelper_intern(new string(chars));
	}

	[SpecialName]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Initialize()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
	public static byte[] digest(byte[] aBytes, DigestMethod aDigestMethod)
	{
		// Resolves the DigestMethod to its algorithm and reuses the byte-array path, so error
		// handling is the same for both overloads.
		return digest(aBytes, aDigestMethod.getAlgorithm());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
	public static byte[] digest(byte[] aBytes, DigestAlg aAlgorithm)
	{
		try
		{
			return DigestUtil.digest(aAlgorithm, aBytes);
		}
		catch (System.Exception ex) when (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None) != null)
		{
			Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
			// The stack trace is printed before wrapping, so the cause is logged even if a caller
			// discards the wrapper.
			Throwable.instancehelper_printStackTrace(ex2);
			throw new XMLSignatureException(ex2, digestErrorMessage, new object[1] { aAlgorithm });
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
	public static byte[] digest(InputStream aStream, DigestAlg aAlgorithm)
	{
		try
		{
			// The stream is read through DigestUtil, and a failure while reading is wrapped just
			// like a byte-array failure.
			return DigestUtil.digestStream(aAlgorithm, aStream);
		}
		catch (System.Exception ex) when (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None) != null)
		{
			Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
			Throwable.instancehelper_printStackTrace(ex2);
			throw new XMLSignatureException(ex2, digestErrorMessage, new object[1] { aAlgorithm });
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public KriptoUtil()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
	public static byte[] digest(InputStream aStream, DigestMethod aDigestMethod)
	{
		return digest(aStream, aDigestMethod.getAlgorithm());
	}
}
