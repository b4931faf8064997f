/*
 * An archive time-stamp property element for an XML signature that builds the byte sequence to be
 * time-stamped and reports its element name, namespace and time-stamp type. getContentForTimeStamp
 * walks the signature in a fixed order. It canonicalizes each part with the inherited
 * mCanonicalizationMethod and appends the bytes to one stream. It uses isMyId to leave out objects
 * that a reference already covers. The name and namespace strings are filled into the strings
 * array through Decode by the static constructor, which runs before any instance or static member
 * is used.
 */
using System;
using System.Collections.Generic;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	public class ArchiveTimeStamp132 : global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement
	{
		/// <summary>
		/// Holds three decoded values: index 0 is returned by getNamespace, index 1 by
		/// getLocalName, and index 2 is the message given to XMLSignatureException when building
		/// the time-stamp content fails.
		/// </summary>
		private static readonly string[] strings;

		static ArchiveTimeStamp132()
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp132.strings = new string[3];
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp132.strings[0] = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp132.Decode("ỎểỺιϐĄϋἳቼᵲΤḱὙݮݔܽݰݭⅬ[ⅹ⍑➆Ⅻ╟❛╵➼\u0391\u0394\u0394Ϋἕቾට");
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp132.strings[1] = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp132.Decode("ỈỚ");
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp132.strings[2] = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp132.Decode("4`DN\u0018\"<U@\u0004%V_F\u000F\"f");
		}

		/// <summary>
		/// XORs character i with a mask chosen by i % 5 from the cycle 81, 18, 54, 33, 106, so
		/// index 7 uses 54 and index 9 uses 106; the result is interned so equal decoded strings
		/// share one instance.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 81;
					break;
				case 1:
					mask = 18;
					break;
				case 2:
					mask = 54;
					break;
				case 3:
					mask = 33;
					break;
				default:
					mask = 106;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Has no body; calling it makes the runtime run the static constructor first, so the
		/// strings array is filled by the time it returns.
		/// </summary>
		public static void EnsureInitialized4()
		{
		}

		public ArchiveTimeStamp132(global::org.w3c.dom.Element aElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : base(aElement, aContext)
		{
		}

		/// <summary>
		/// True only when the object has a non-empty Id and some SignedInfo reference has a URI of
		/// exactly '#' followed by that Id; for example Id "obj1" matches "#obj1" but not "#obj10",
		/// and a null URI or a bare "#" never matches.
		/// </summary>
		private bool isMyId(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.XMLObject xo, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.SignedInfo si)
		{
			string id = xo.getId();
			if (id == null || id.Length == 0)
			{
				return false;
			}
			for (int i = 0; i < si.getReferenceCount(); i++)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.Reference reference = si.getReference(i);
				string uri = reference.getURI();
				if (uri != null && uri.Length > 1 && uri[0] == '#' && uri.Substring(1).Equals(id))
				{
					return true;
				}
			}
			return false;
		}

		public override string getLocalName()
		{
			return global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp132.strings[1];
		}

		/// <summary>
		/// Appends, in this order, the transformed bytes of every SignedInfo reference, then the
		/// canonical SignedInfo, SignatureValue and (when present) KeyInfo elements, then the
		/// unsigned signature properties that come before this element, and last the remaining
		/// Object elements; any change to this order changes the bytes produced.
		/// </summary>
		public override byte[] getContentForTimeStamp(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature)
		{
			try
			{
				global::java.io.ByteArrayOutputStream byteArrayOutputStream = new global::java.io.ByteArrayOutputStream();
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.SignedInfo signedInfo = aSignature.getSignedInfo();
				for (int i = 0; i < signedInfo.getReferenceCount(); i++)
				{
					global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.Reference reference = signedInfo.getReference(i);
					// Each reference contributes its content after its own transforms, with this
					// element's canonicalization method passed in.
					global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document transformedDocument = reference.getTransformedDocument(this.mCanonicalizationMethod);
					byteArrayOutputStream.write(transformedDocument.getBytes());
				}
				byteArrayOutputStream.write(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(signedInfo.getElement(), this.mCanonicalizationMethod));
				byteArrayOutputStream.write(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(aSignature.getSignatureValueElement(), this.mCanonicalizationMethod));
				if (aSignature.getKeyInfo() != null)
				{
					byteArrayOutputStream.write(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(aSignature.getKeyInfo().getElement(), this.mCanonicalizationMethod));
				}
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties unsignedSignatureProperties = aSignature.getQualifyingProperties().getUnsignedSignatureProperties();
				global::java.util.List properties = unsignedSignatureProperties.getProperties();
				global::java.util.Iterator iterator = properties.iterator();
				// Writes only the properties that precede this one in the list, because the loop
				// stops at the first element equal to this one; if none is equal, every property
				// is written.
				while (iterator.hasNext())
				{
					global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement unsignedSignaturePropertyElement = (global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement)iterator.next();
					if (unsignedSignaturePropertyElement.Equals(this))
					{
						break;
					}
					byteArrayOutputStream.write(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(((BaseElement)unsignedSignaturePropertyElement).getElement(), this.mCanonicalizationMethod));
				}
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.XMLObject qualifyingPropertiesObject = aSignature.getQualifyingPropertiesObject();
				for (int j = 0; j < aSignature.getObjectCount(); j++)
				{
					global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.XMLObject @object = aSignature.getObject(j);
					// Leaves out the qualifying-properties object. It also leaves out any object
					// that a reference points to by '#Id', since that object's content already
					// entered the stream through the reference's transformed document in the first
					// loop.
					if (!@object.Equals(qualifyingPropertiesObject) && !this.isMyId(@object, signedInfo))
					{
						byteArrayOutputStream.write(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(@object.getElement(), this.mCanonicalizationMethod));
					}
				}
				return byteArrayOutputStream.toByteArray();
			}
			catch (global::System.Exception ex)
			{
				// Any failure in the steps above is wrapped in XMLSignatureException, with
				// strings[2] as the message and this element's local name as its argument, so
				// callers see one exception type.
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException(ex, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp132.strings[2], new object[] { this.getLocalName() });
			}
		}

		public override global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType getType()
		{
			return global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.ARCHIVE_TIMESTAMP;
		}

		public override string getNamespace()
		{
			return global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp132.strings[0];
		}
	}
}
