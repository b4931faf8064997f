/*
 * Builds a CMS attribute value holding complete certificate references. setValue reads a
 * certificate list and an optional digest algorithm from the inherited mAttParams map, passes both
 * to AttributeUtil.createCertificateReferences, and stores the resulting CompleteCertificateRefs
 * through _setValue. The static constructor fills the strings table used as parameter keys and
 * error message, and sets the OID returned by getAttributeOID and the OID property.
 */
using System;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.raldevia;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	public class CompleteCertRefAttr : global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeValue
	{
		/// <summary>
		/// Shared by every instance; assigned once in the static constructor and returned unchanged
		/// by getAttributeOID and OID.
		/// </summary>
		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier AttributeOid;

		private global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg digestAlg;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static string[] strings;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Reserved()
		{
		}

		/// <summary>
		/// AttributeValue.InitializeStatics runs before this class fills its strings table and OID.
		/// </summary>
		static CompleteCertRefAttr()
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeValue.InitializeStatics();
			global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr.strings = new string[]
			{
				Decode("\u0012n*YA\u0007c=RD\u0007n<U@\u0007b,CF\u000EvXlf0P\u0015ys'CXutb_\u0017h'-WXh~2TXXn%T\u000BhF.V"),
				Decode("\u0012n*YA\u0007c=RD\u0007n<U@\u0007b,CF\u000Ev"),
				Decode("\u0012n;YU\u0016x>UD\u0003e=CU\u0007g7_F\u0016x7RX\u000Ex+H")
			};
			global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr.AttributeOid = global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.noo;
		}

		/// <summary>
		/// Each character is XORed with one of five key characters picked by its index modulo 5, so
		/// index 0 and index 5 both use 'B' and index 6 uses '1'; the result is interned before it
		/// is returned.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				char key;
				switch (index % 5)
				{
				case 0:
					key = 'B';
					break;
				case 1:
					key = '1';
					break;
				case 2:
					key = 'x';
					break;
				case 3:
					key = '\u001c';
					break;
				default:
					key = '\a';
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CompleteCertRefAttr()
		{
			// Default digest, kept when mAttParams holds no entry under strings[1].
			this.digestAlg = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.phw;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
		public override void setValue()
		{
			// strings[2] is the key for the certificate list; a non-List value fails this cast
			// with InvalidCastException, outside the try below.
			global::java.util.List certificates = (global::java.util.List)base.mAttParams.@get((object)global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr.strings[2]);
			object digestParam = base.mAttParams.@get((object)global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr.strings[1]);
			// A null or absent entry leaves digestAlg as it is, either the constructor default or
			// the value set by an earlier call on this instance.
			if (digestParam != null)
			{
				try
				{
					this.digestAlg = (global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg)digestParam;
				}
				catch (global::System.InvalidCastException exception)
				{
					// A value of the wrong type is rethrown as CMSSignatureException with
					// strings[0] as message and the cast failure as cause.
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr.strings[0], (global::System.Exception)exception);
				}
			}
			global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CompleteCertificateRefs completeCertificateRefs = global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeUtil.createCertificateReferences(certificates, this.digestAlg);
			// The stored value is replaced on each call, so calling setValue again rebuilds the
			// references from the current parameters.
			this._setValue((global::com.garlabex.asn1j.runtime.Asn1Type)completeCertificateRefs);
		}

		public override bool isSigned()
		{
			// Returns false whatever parameters were given.
			return false;
		}

		public override global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier getAttributeOID()
		{
			return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr.AttributeOid;
		}

		/// <summary>
		/// Static access to the same OID that getAttributeOID returns, without needing an instance.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr.AttributeOid;
			}
		}
	}
}
