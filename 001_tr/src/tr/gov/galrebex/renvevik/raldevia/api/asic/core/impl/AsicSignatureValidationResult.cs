/*
 * Reports the validation of one ASiC signature against its manifest as a fixed invalid result,
 * with no certificate status, details or counter-signature results. The constructor stores the
 * package and the manifest, but only the manifest is read, when getCheckResult wraps its signature
 * reference URI in stored message strings. The static constructor decodes those strings once,
 * before any instance member can run.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl
{
	internal class AsicSignatureValidationResult : Object, SignatureValidationResult
	{
		[Modifiers(Modifiers.Final)]
		internal readonly global::tr.gov.galrebex.renvevik.raldevia.api.asic.model.asicmanifest.ASiCManifest Manifest;

		[Modifiers(Modifiers.Final)]
		internal readonly ASiCECAdESPackage Package;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] Messages;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AsicSignatureValidationResult(ASiCECAdESPackage package, global::tr.gov.galrebex.renvevik.raldevia.api.asic.model.asicmanifest.ASiCManifest manifest)
		{
			this.Package = package;
			this.Manifest = manifest;
		}

		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo getCertificateStatusInfo()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ValidationResultType getResultType()
		{
			// Fixed regardless of what the package or manifest contain.
			return ValidationResultType.InvalidResult;
		}

		public virtual string getCheckMessage()
		{
			return AsicSignatureValidationResult.Messages[2];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getCheckResult()
		{
			// Concatenates message 1, the manifest's signature reference URI and message 0, in
			// that order.
			return new StringBuilder().append(AsicSignatureValidationResult.Messages[1]).append(this.Manifest.getSignatureReference().getUri()).append(AsicSignatureValidationResult.Messages[0]).toString();
		}

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/ValidationResultDetail;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getDetails()
		{
			// A shared immutable empty list, so callers cannot add entries to it.
			return Collections.EMPTY_LIST;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/SignatureValidationResult;>;")]
		public virtual List getCounterSignatureValidationResults()
		{
			return Collections.EMPTY_LIST;
		}

		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// The key cycles through five values by position, so one character maps
				// differently at different indices, and XORing the result again with the same key
				// restores the input.
				switch (i % 5)
				{
				case 0:
					key = 60;
					break;
				case 1:
					key = 41;
					break;
				case 2:
					key = 93;
					break;
				case 3:
					key = 70;
					break;
				default:
					key = 39;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning lets equal decoded texts share a single string instance.
			return string.Intern(new string(chars));
		}

		static AsicSignatureValidationResult()
		{
			// The index order matters, because getCheckResult reads entries 1 and 0 and
			// getCheckMessage reads entry 2.
			AsicSignatureValidationResult.Messages = new string[]
			{
				Decode("\u001B\t5'T\u001C@30FP@9fCUN85S\u001C_<*RY\u0008"),
				Decode("qH3/AYZ)f\0"),
				Decode("}Z4%j]G4 BO]\u001E.B_B")
			};
		}
	}
}
