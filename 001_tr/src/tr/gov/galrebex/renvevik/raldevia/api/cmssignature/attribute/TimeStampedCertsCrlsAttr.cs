/*
 * Builds an unsigned CMS attribute whose value is a timestamp over two of a signer's existing
 * unsigned attributes. setValue reads the signer info, an optional digest algorithm and the
 * timestamp settings from mAttParams, and checks and casts each one. It then takes the first
 * attributes stored under AttributeOIDs.noo and AttributeOIDs.nop and joins their DER encodings
 * through EncodeAttributes. The joined bytes are digested with the settings' algorithm and sent to
 * TSClient, and the returned ContentInfo is stored through _setValue. All messages come from
 * Strings, which the static constructor fills through Decode.
 */
using System;
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using Attribute = tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute;
using Object = System.Object;
using String = System.String;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	public class TimeStampedCertsCrlsAttr : AttributeValue
	{
		public TimeStampedCertsCrlsAttr()
		{
		}

		public override void setValue()
		{
			// The signer info parameter is required, and a missing one stops the method before any
			// casting.
			Object obj = mAttParams.get(TimeStampedCertsCrlsAttr.Strings[4]);
			if (obj == null)
			{
				throw new NullParameterException(TimeStampedCertsCrlsAttr.Strings[9]);
			}

			// The digest algorithm is optional and falls back to DefaultDigestAlg when absent.
			Object obj2 = mAttParams.get(TimeStampedCertsCrlsAttr.Strings[2]);
			if (obj2 == null)
			{
				obj2 = TimeStampedCertsCrlsAttr.DefaultDigestAlg;
			}

			// The timestamp settings are required and are also the source of the digest algorithm
			// actually used.
			Object obj3 = mAttParams.get(TimeStampedCertsCrlsAttr.Strings[10]);
			if (obj3 == null)
			{
				throw new NullParameterException(TimeStampedCertsCrlsAttr.Strings[11]);
			}

			ESignerInfo eSignerInfo;
			try
			{
				// A value of the wrong type fails here with an InvalidCastException, which is
				// rethrown as a CMSSignatureException with its own message.
				eSignerInfo = (ESignerInfo)obj;
			}
			catch (InvalidCastException ex)
			{
				throw new CMSSignatureException(TimeStampedCertsCrlsAttr.Strings[6], ex);
			}

			DigestAlg digestAlg;
			try
			{
				digestAlg = (DigestAlg)obj2;
			}
			catch (InvalidCastException ex)
			{
				throw new CMSSignatureException(TimeStampedCertsCrlsAttr.Strings[3], ex);
			}

			TSSettings tssettings;
			try
			{
				tssettings = (TSSettings)obj3;
			}
			catch (InvalidCastException ex)
			{
				throw new CMSSignatureException(TimeStampedCertsCrlsAttr.Strings[7], ex);
			}

			if (digestAlg == tssettings.getDigestAlg() && obj2 != null)
			{
				msLogger.debug(TimeStampedCertsCrlsAttr.Strings[0]);
			}

			// Whatever came from the parameters or the default, the digest is always computed with
			// the timestamp settings' algorithm.
			digestAlg = tssettings.getDigestAlg();
			EAttribute eattribute = (EAttribute)eSignerInfo.getUnsignedAttribute(AttributeOIDs.noo).get(0);
			EAttribute eattribute2 = (EAttribute)eSignerInfo.getUnsignedAttribute(AttributeOIDs.nop).get(0);
			if (eattribute == null || eattribute2 == null)
			{
				throw new CMSSignatureException(TimeStampedCertsCrlsAttr.Strings[8]);
			}

			// The noo attribute's bytes come first and the nop attribute's bytes follow, so
			// swapping the arguments would change the digest and the timestamp.
			byte[] array = EncodeAttributes(eattribute, eattribute2);
			new ContentInfo();
			ContentInfo contentInfo;
			try
			{
				// Digesting and the timestamp request share one handler, so any failure in either
				// is reported as a CMSSignatureException.
				byte[] data = DigestUtil.digest(digestAlg, array);
				TSClient tsclient = new TSClient();
				contentInfo = (ContentInfo)tsclient.timestamp(data, tssettings).getContentInfo().getObject();
			}
			catch (Exception ex)
			{
				throw new CMSSignatureException(TimeStampedCertsCrlsAttr.Strings[1], ex);
			}

			if (contentInfo == null)
			{
				throw new CMSSignatureException(TimeStampedCertsCrlsAttr.Strings[5]);
			}

			_setValue(contentInfo);
		}

		/// <summary>
		/// Returning false marks this attribute as unsigned, matching where its input attributes
		/// are read from.
		/// </summary>
		public override bool isSigned()
		{
			return false;
		}

		/// <summary>
		/// The static OID and getAttributeOID both return TimeStampOid, which the static
		/// constructor sets to AttributeOIDs.nox.
		/// </summary>
		public new static Asn1ObjectIdentifier OID
		{
			get
			{
				return TimeStampedCertsCrlsAttr.TimeStampOid;
			}
		}

		public override Asn1ObjectIdentifier getAttributeOID()
		{
			return TimeStampedCertsCrlsAttr.TimeStampOid;
		}

		/// <summary>
		/// Runs once before the class is first used, so Strings and both static fields are set
		/// before setValue reads them.
		/// </summary>
		static TimeStampedCertsCrlsAttr()
		{
			TimeStampedCertsCrlsAttr.Strings = new String[]
			{
				Decode("OB\\8 [TO.,KBI'8?ym\u001B\rz~i\u001F\u001A{1l\u0002\u0018zn|K\u001Esz(\u001F\u001EtxfK\u0019mreK\u000BlNm\u001F\u000Bvso\u0018"),
				Decode("E|e\n\u0011?yi\u0006\u0018~naK\u001Estf\u0002\rtxfK\u0017~iiK\u0010sh{\u001F\n"),
				Decode("OB\\8 [TO.,KBI'8"),
				Decode("OB\\8 [TO.,KBI'8?mi\u0019\u001Erx|\u000E\r?t{K\u0011pi(\u0004\u0019?iq\u001B\u001A?Ya\u000C\u001AliI\u0007\u0018"),
				Decode("OB[\"8QXZ46Q[G"),
				Decode("E|e\n\u0011?yi\u0006\u0018~naK\u001Estf\n\u0012~ya"),
				Decode("OB[\"8QXZ46Q[GK\u000F~oi\u0006\u001AkxzK\u0016l=f\u0004\u000B?rnK\u000BfmmK:Lto\u0005\u001AmTf\r\u0010"),
				Decode("OB\\8,@TF-0?mi\u0019\u001Erx|\u000E\r?t{K\u0011pi(\u0004\u0019?iq\u001B\u001A?I[8\u001Akia\u0005\u0018l"),
				Decode(""),
				Decode("OB[\"8QXZ46Q[GK\u000F~oi\u0006\u001AkxzK\u0016l=f\u0004\u000B?nm\u001F"),
				Decode("OB\\8,@TF-0"),
				Decode("OB\\8,@TF-0?mi\u0019\u001Erx|\u000E\r?t{K\u0011pi(\u0018\u001Ak"),
				Decode("Pgm\u001F\u0016?|d\u0002\u0011~~i\0_ixz\u0002_wx{\n\u000Fs|f\u0002\rtxfK\u0017~iiK\u0010sh{\u001F\n")
			};
			TimeStampedCertsCrlsAttr.DefaultDigestAlg = DigestAlg.phw;
			TimeStampedCertsCrlsAttr.TimeStampOid = AttributeOIDs.nox;
		}

		private static String Decode(String text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// The key repeats every five characters as 31, 29, 8, 107, 127. For example, index
				// 7 gives 7 % 5 = 2 and key 8. XOR with the same key is its own inverse, so the
				// same routine maps text both ways.
				switch (i % 5)
				{
					case 0:
						key = 31;
						break;
					case 1:
						key = 29;
						break;
					case 2:
						key = 8;
						break;
					case 3:
						key = 107;
						break;
					default:
						key = 127;
						break;
				}

				chars[i] = (char)(chars[i] ^ key);
			}

			// Interning returns the pooled instance for equal text.
			return String.Intern(new String(chars));
		}

		private byte[] EncodeAttributes(EAttribute first, EAttribute second)
		{
			byte[] msgCopy;
			byte[] msgCopy2;
			try
			{
				// One buffer serves both attributes, and the reset between them keeps the first
				// attribute's bytes out of the second copy.
				Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
				((Attribute)first.getObject()).encode(asn1DerEncodeBuffer, false);
				msgCopy = asn1DerEncodeBuffer.getMsgCopy();
				asn1DerEncodeBuffer.reset();
				((Attribute)second.getObject()).encode(asn1DerEncodeBuffer, false);
				msgCopy2 = asn1DerEncodeBuffer.getMsgCopy();
			}
			catch (Exception ex)
			{
				throw new CMSSignatureException(TimeStampedCertsCrlsAttr.Strings[12], ex);
			}

			int num = msgCopy.Length;
			int num2 = msgCopy2.Length;
			// The result length is the sum of both lengths. For example, encodings of 30 and 50
			// bytes give an 80-byte array with the second starting at offset 30.
			byte[] array = new byte[num + num2];
			ByteCodeHelper.arraycopy_primitive_1(msgCopy, 0, array, 0, num);
			ByteCodeHelper.arraycopy_primitive_1(msgCopy2, 0, array, num, num2);
			return array;
		}

		private static DigestAlg DefaultDigestAlg;

		internal static Asn1ObjectIdentifier TimeStampOid;

		private static String[] Strings;
	}
}
