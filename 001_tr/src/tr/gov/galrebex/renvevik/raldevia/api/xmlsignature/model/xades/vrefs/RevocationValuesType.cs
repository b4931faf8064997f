using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	/// <summary>
	/// XAdES RevocationValuesType: xades:CRLValues (each an xades:EncapsulatedCRLValue) and xades:OCSPValues (each an
	/// xades:EncapsulatedOCSPValue).
	/// </summary>
	public abstract class RevocationValuesType : XAdESBaseElement
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
		private readonly java.util.List mCRLs = new java.util.ArrayList();

		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/vrefs/EncapsulatedOCSPValue;>;")]
		private readonly java.util.List mOCSPValues = new java.util.ArrayList();

		private org.w3c.dom.Element mCRLValuesElement;
		private org.w3c.dom.Element mOCSPValuesElement;

		/// <summary>Class initialisation hook the subclasses call first; there is nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		protected RevocationValuesType(Context aContext) : base(aContext)
		{
			this.addLineBreak();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected RevocationValuesType(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mCRLValuesElement = this.selectChildElement(this.getNamespace(), "CRLValues");
			if (this.mCRLValuesElement != null)
			{
				foreach (org.w3c.dom.Element e in tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectNodes(((org.w3c.dom.Node)this.mCRLValuesElement).getFirstChild(), this.getNamespace(), "EncapsulatedCRLValue"))
				{
					try
					{
						this.mCRLs.add(new ECRL(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getBase64DecodedText(e)));
					}
					catch (System.Exception ex)
					{
						throw new XMLSignatureException(ex, "core.cannotDecodeCRL");
					}
				}
			}
			this.mOCSPValuesElement = this.selectChildElement(this.getNamespace(), "OCSPValues");
			if (this.mOCSPValuesElement != null)
			{
				foreach (org.w3c.dom.Element e in tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectNodes(((org.w3c.dom.Node)this.mOCSPValuesElement).getFirstChild(), this.getNamespace(), "EncapsulatedOCSPValue"))
				{
					this.mOCSPValues.add(new EncapsulatedOCSPValue(e, aContext));
				}
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void addCRL(ECRL aCRL)
		{
			if (this.mCRLValuesElement == null)
			{
				this.mCRLValuesElement = this.createElement(this.getNamespace(), "CRLValues");
				this.insertValues(this.mCRLValuesElement, this.mOCSPValuesElement);
			}
			org.w3c.dom.Element value = this.createElement(this.getNamespace(), "EncapsulatedCRLValue");
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.setBase64EncodedText(value, aCRL.getEncoded());
			((org.w3c.dom.Node)this.mCRLValuesElement).appendChild(value);
			this.addLineBreak(this.mCRLValuesElement);
			this.mCRLs.add(aCRL);
		}

		public virtual void addOCSPResponse(EOCSPResponse aResponse)
		{
			if (this.mOCSPValuesElement == null)
			{
				this.mOCSPValuesElement = this.createElement(this.getNamespace(), "OCSPValues");
				this.insertValues(this.mOCSPValuesElement, null);
			}
			EncapsulatedOCSPValue value = new EncapsulatedOCSPValue(this.mContext, aResponse);
			((org.w3c.dom.Node)this.mOCSPValuesElement).appendChild(value.getElement());
			this.addLineBreak(this.mOCSPValuesElement);
			this.mOCSPValues.add(value);
		}

		/// <summary>Adds an OCSP response already wrapped as xades:EncapsulatedOCSPValue.</summary>
		public virtual void addOCSPValue(EncapsulatedOCSPValue aValue)
		{
			if (this.mOCSPValuesElement == null)
			{
				this.mOCSPValuesElement = this.createElement(this.getNamespace(), "OCSPValues");
				this.insertValues(this.mOCSPValuesElement, null);
			}
			((org.w3c.dom.Node)this.mOCSPValuesElement).appendChild(this.getDocument().importNode(aValue.getElement(), true));
			this.addLineBreak(this.mOCSPValuesElement);
			this.mOCSPValues.add(aValue);
		}

		/// <summary>Puts a values list in place (CRLValues comes before OCSPValues).</summary>
		private void insertValues(org.w3c.dom.Element aValues, org.w3c.dom.Element aBefore)
		{
			this.addLineBreak(aValues);
			if (aBefore == null)
			{
				((org.w3c.dom.Node)this.mElement).appendChild(aValues);
				this.addLineBreak();
			}
			else
			{
				((org.w3c.dom.Node)this.mElement).insertBefore(aValues, aBefore);
				((org.w3c.dom.Node)this.mElement).insertBefore(this.mContext.getDocument().createTextNode("\n"), aBefore);
			}
		}

		public virtual int getCRLValueCount() { return this.mCRLs.size(); }

		public virtual ECRL getCRL(int aIndex) { return (ECRL)this.mCRLs.get(aIndex); }

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
		public virtual java.util.List getAllCRLs() { return new java.util.ArrayList(this.mCRLs); }

		public virtual int getOCSPValueCount() { return this.mOCSPValues.size(); }

		public virtual EncapsulatedOCSPValue getOCSPValue(int aIndex) { return (EncapsulatedOCSPValue)this.mOCSPValues.get(aIndex); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual EOCSPResponse getOCSPResponse(int aIndex)
		{
			try
			{
				return new EOCSPResponse(this.getOCSPValue(aIndex).getValue());
			}
			catch (System.Exception ex)
			{
				throw new XMLSignatureException(ex, "core.cannotDecodeOCSP");
			}
		}

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EOCSPResponse;>;")]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual java.util.List getAllOCSPResponses()
		{
			java.util.List responses = new java.util.ArrayList();
			for (int i = 0; i < this.getOCSPValueCount(); i++)
			{
				responses.add(this.getOCSPResponse(i));
			}
			return responses;
		}
	}
}
