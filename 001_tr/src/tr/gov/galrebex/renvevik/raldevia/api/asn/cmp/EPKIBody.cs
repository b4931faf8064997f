/*
 * Wraps a CMP PKIBody choice object, held in the base wrapper's mObject, in typed accessors.
 * Getters test the runtime type of the body's current element and return wrapped content, or null
 * when the type does not match. Setters unwrap wrapper arrays into ASN.1 arrays and hand the
 * result to the matching PKIBody alternative. The general-message helpers pack one
 * InfoTypeAndValue under a fixed OID into genm or genp, and read it back by scanning for that OID.
 * Content set through a setter is read back through the getter for that content's type.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.api.asn.crmf;
using tr.gov.galrebex.renvevik.raldevia.api.asn.raldevia;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkcs10;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.util.bag;
using tr.gov.galrebex.renvevik.raldevia.asn.cmp;
using tr.gov.galrebex.renvevik.raldevia.asn.crmf;
using tr.gov.galrebex.renvevik.raldevia.asn.raldevia;
using tr.gov.galrebex.renvevik.raldevia.asn.pkcs10;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cmp/PKIBody;>;")]
	public class EPKIBody : BaseASNWrapper
	{
		/// <summary>
		/// Choice identifiers that can be compared with getChoiceID or passed to
		/// setCertReqMessages; the numbering is not contiguous (no 6, 7, 14–19, 26 or 27).
		/// </summary>
		public const byte IR = 1;

		public const byte IP = 2;

		public const byte CR = 3;

		public const byte CP = 4;

		public const byte P10CR = 5;

		public const byte KUR = 8;

		public const byte KUP = 9;

		public const byte KRR = 10;

		public const byte KRP = 11;

		public const byte RR = 12;

		public const byte RP = 13;

		public const byte PKICONF = 20;

		public const byte NESTED = 21;

		public const byte GENM = 22;

		public const byte GENP = 23;

		public const byte ERROR = 24;

		public const byte CERTCONF = 25;

		public const byte CVCREQ = 28;

		/// <summary>
		/// Starts with an empty PKIBody, so no alternative is selected until a setter runs.
		/// </summary>
		public EPKIBody(): base(new PKIBody())
		{
		}

		/// <summary>
		/// Decodes the given bytes into a fresh PKIBody through the base constructor, which reports
		/// decoding failure as the declared RALDEVIAException.
		/// </summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EPKIBody(byte[] aBytes): base(aBytes, new PKIBody())
		{
		}

		/// <summary>
		/// Wraps the given decoded object as mObject; later setters act on that same object.
		/// </summary>
		public EPKIBody(PKIBody aObject): base(aObject)
		{
		}

		/// <summary>
		/// Delegates straight to PKIBody with no null check, so a null mObject raises
		/// NullReferenceException here.
		/// </summary>
		public virtual int getChoiceID()
		{
			return ((PKIBody)mObject).getChoiceID();
		}

		/// <summary>
		/// Returns null when there is no body or no element. Any other alternative than genm makes
		/// the cast below throw InvalidCastException. Otherwise it returns the first element whose
		/// infoType equals the CA control request OID and decodes cleanly; a failing decode is
		/// silently skipped and the scan continues with later elements.
		/// </summary>
		public virtual EESYACAControlReqMsg getCAControlReqMsg()
		{
			if (mObject == null || ((PKIBody)mObject).getElement() == null)
			{
				return null;
			}
			GenMsgContent genMsgContent = (GenMsgContent)((PKIBody)mObject).getElement();
			foreach (InfoTypeAndValue aObject in genMsgContent.elements)
			{
				EInfoTypeAndValue eInfoTypeAndValue = new EInfoTypeAndValue(aObject);
				if (((InfoTypeAndValue)eInfoTypeAndValue.getObject()).infoType.equals(EESYAOID.CAControlRequest))
				{
					try
					{
						// Decodes the raw bytes of the open-type infoValue, not the already parsed
						// object.
						return new EESYACAControlReqMsg(((InfoTypeAndValue)eInfoTypeAndValue.getObject()).infoValue.value);
					}
					catch (RALDEVIAException)
					{
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Replaces the genm content with a one-element GenMsgContent, so any other elements it
		/// held are dropped. If building the pair throws RALDEVIAException, the stack trace is
		/// printed and the body is left as it was.
		/// </summary>
		public virtual void setCAControlReqMessage(EESYACAControlReqMsg eesyacaControlReqMsg)
		{
			ESYACAControlReqMsg obj = (ESYACAControlReqMsg)eesyacaControlReqMsg.getObject();
			try
			{
				EInfoTypeAndValue eInfoTypeAndValue = new EInfoTypeAndValue(EESYAOID.CAControlRequest, obj);
				InfoTypeAndValue[] aObject = new InfoTypeAndValue[1]
				{
					(InfoTypeAndValue)eInfoTypeAndValue.getObject()
				};
				((PKIBody)mObject).set_genm(new GenMsgContent(aObject));
			}
			catch (RALDEVIAException ex)
			{
				global::java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
		}

		/// <summary>
		/// Same scan as getCAControlReqMsg but over genp elements and the CA control response OID;
		/// a failed decode prints its stack trace and the scan goes on.
		/// </summary>
		public virtual EESYACAControlRepMsg getCAControlRepMsg()
		{
			if (mObject == null || ((PKIBody)mObject).getElement() == null)
			{
				return null;
			}
			GenRepContent genRepContent = (GenRepContent)((PKIBody)mObject).getElement();
			foreach (InfoTypeAndValue infoTypeAndValue in genRepContent.elements)
			{
				EInfoTypeAndValue eInfoTypeAndValue = new EInfoTypeAndValue(infoTypeAndValue);
				if (((InfoTypeAndValue)eInfoTypeAndValue.getObject()).infoType.equals(EESYAOID.CAControlResponse))
				{
					try
					{
						return new EESYACAControlRepMsg(((InfoTypeAndValue)eInfoTypeAndValue.getObject()).infoValue.value);
					}
					catch (RALDEVIAException ex)
					{
						global::java.lang.Throwable.instancehelper_printStackTrace(ex);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Mirror of setCAControlReqMessage that stores a single response pair as genp.
		/// </summary>
		public virtual void setCAControlRepMessage(EESYACAControlRepMsg eesyacaControlRepMsg)
		{
			ESYACAControlRepMsg obj = (ESYACAControlRepMsg)eesyacaControlRepMsg.getObject();
			try
			{
				EInfoTypeAndValue eInfoTypeAndValue = new EInfoTypeAndValue(EESYAOID.CAControlResponse, obj);
				InfoTypeAndValue[] aObject = new InfoTypeAndValue[1]
				{
					(InfoTypeAndValue)eInfoTypeAndValue.getObject()
				};
				((PKIBody)mObject).set_genp(new GenRepContent(aObject));
			}
			catch (RALDEVIAException ex)
			{
				global::java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
		}

		/// <summary>
		/// Reads from genm and matches on the supported-language-tags OID. The same OID is used for
		/// request and response, so only the genm/genp alternative tells them apart.
		/// </summary>
		public virtual ESuppLangTagsValue getSuppLangTagsValueReqeust()
		{
			if (mObject == null || ((PKIBody)mObject).getElement() == null)
			{
				return null;
			}
			GenMsgContent genMsgContent = (GenMsgContent)((PKIBody)mObject).getElement();
			foreach (InfoTypeAndValue aObject in genMsgContent.elements)
			{
				EInfoTypeAndValue eInfoTypeAndValue = new EInfoTypeAndValue(aObject);
				if (((InfoTypeAndValue)eInfoTypeAndValue.getObject()).infoType.equals(ECmpValues.SuppLangTagsOid.getObject()))
				{
					try
					{
						return new ESuppLangTagsValue(((InfoTypeAndValue)eInfoTypeAndValue.getObject()).infoValue.value);
					}
					catch (RALDEVIAException aThrowable)
					{
						global::java.lang.Throwable.instancehelper_printStackTrace(aThrowable);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Builds a one-element genm carrying the language tags under the OID unwrapped from
		/// ECmpValues; an exception is printed and the body left unchanged.
		/// </summary>
		public virtual void setSuppLangTagsValueRequest(ESuppLangTagsValue eSuppLangTagsValue)
		{
			SuppLangTagsValue obj = (SuppLangTagsValue)eSuppLangTagsValue.getObject();
			try
			{
				EInfoTypeAndValue eInfoTypeAndValue = new EInfoTypeAndValue((Asn1ObjectIdentifier)ECmpValues.SuppLangTagsOid.getObject(), obj);
				InfoTypeAndValue[] aObject = new InfoTypeAndValue[1]
				{
					(InfoTypeAndValue)eInfoTypeAndValue.getObject()
				};
				((PKIBody)mObject).set_genm(new GenMsgContent(aObject));
			}
			catch (RALDEVIAException ex)
			{
				global::java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
		}

		/// <summary>
		/// Same lookup as getSuppLangTagsValueReqeust, but casts the element to GenRepContent, so
		/// it applies only to genp bodies.
		/// </summary>
		public virtual ESuppLangTagsValue getSuppLangTagsValueResponse()
		{
			if (mObject == null || ((PKIBody)mObject).getElement() == null)
			{
				return null;
			}
			GenRepContent genRepContent = (GenRepContent)((PKIBody)mObject).getElement();
			foreach (InfoTypeAndValue aObject in genRepContent.elements)
			{
				EInfoTypeAndValue eInfoTypeAndValue = new EInfoTypeAndValue(aObject);
				if (((InfoTypeAndValue)eInfoTypeAndValue.getObject()).infoType.equals(ECmpValues.SuppLangTagsOid.getObject()))
				{
					try
					{
						return new ESuppLangTagsValue(((InfoTypeAndValue)eInfoTypeAndValue.getObject()).infoValue.value);
					}
					catch (RALDEVIAException aThrowable)
					{
						global::java.lang.Throwable.instancehelper_printStackTrace(aThrowable);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Response counterpart of setSuppLangTagsValueRequest; it writes genp instead of genm.
		/// </summary>
		public virtual void setSuppLangTagsValueResponse(ESuppLangTagsValue eSuppLangTagsValue)
		{
			SuppLangTagsValue obj = (SuppLangTagsValue)eSuppLangTagsValue.getObject();
			try
			{
				EInfoTypeAndValue eInfoTypeAndValue = new EInfoTypeAndValue((Asn1ObjectIdentifier)ECmpValues.SuppLangTagsOid.getObject(), obj);
				InfoTypeAndValue[] aObject = new InfoTypeAndValue[1]
				{
					(InfoTypeAndValue)eInfoTypeAndValue.getObject()
				};
				((PKIBody)mObject).set_genp(new GenRepContent(aObject));
			}
			catch (RALDEVIAException ex)
			{
				global::java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
		}

		/// <summary>
		/// Unlike the general-message getters this does not check mObject for null; a null element
		/// fails the type test and yields null.
		/// </summary>
		public virtual ECertificationRequest getCertificationRequest()
		{
			if (((PKIBody)mObject).getElement() is CertificationRequest)
			{
				return new ECertificationRequest((CertificationRequest)((PKIBody)mObject).getElement());
			}
			return null;
		}

		public virtual ECertReqMsg[] getCertReqMsgs()
		{
			if (((PKIBody)mObject).getElement() is CertReqMessages)
			{
				// wrapArray wraps each element in the wrapper class given by the class literal;
				// the result is cast to the typed wrapper array.
				return (ECertReqMsg[])BaseASNWrapper.wrapArray(((CertReqMessages)((PKIBody)mObject).getElement()).elements, ClassLiteral<ECertReqMsg>.Value);
			}
			return null;
		}

		public virtual ECertResponse[] getCertRepMessage()
		{
			if (((PKIBody)mObject).getElement() is CertRepMessage)
			{
				// Reads the nested response sequence of the CertRepMessage, so caPubs or other
				// fields are not returned here.
				return (ECertResponse[])BaseASNWrapper.wrapArray(((CertRepMessage)((PKIBody)mObject).getElement()).response.elements, ClassLiteral<ECertResponse>.Value);
			}
			return null;
		}

		public virtual ERevDetails[] getRevDetails()
		{
			if (((PKIBody)mObject).getElement() is RevReqContent)
			{
				return (ERevDetails[])BaseASNWrapper.wrapArray(((RevReqContent)((PKIBody)mObject).getElement()).elements, ClassLiteral<ERevDetails>.Value);
			}
			return null;
		}

		public virtual EPollReq[] getPollReqs()
		{
			if (((PKIBody)mObject).getElement() is PollReqContent)
			{
				return (EPollReq[])BaseASNWrapper.wrapArray(((PollReqContent)((PKIBody)mObject).getElement()).elements, ClassLiteral<EPollReq>.Value);
			}
			return null;
		}

		public virtual EPollRep[] getPollReps()
		{
			if (((PKIBody)mObject).getElement() is PollRepContent)
			{
				return (EPollRep[])BaseASNWrapper.wrapArray(((PollRepContent)((PKIBody)mObject).getElement()).elements, ClassLiteral<EPollRep>.Value);
			}
			return null;
		}

		/// <summary>
		/// Returns a single wrapper rather than an array, because the key recovery response is one
		/// structure.
		/// </summary>
		public virtual EKeyRecRepContent getKeyRecRepContent()
		{
			if (((PKIBody)mObject).getElement() is KeyRecRepContent)
			{
				return new EKeyRecRepContent((KeyRecRepContent)((PKIBody)mObject).getElement());
			}
			return null;
		}

		public virtual ECertStatus[] getCertConfirmStatuses()
		{
			if (((PKIBody)mObject).getElement() is CertConfirmContent)
			{
				return (ECertStatus[])BaseASNWrapper.wrapArray(((CertConfirmContent)((PKIBody)mObject).getElement()).elements, ClassLiteral<ECertStatus>.Value);
			}
			return null;
		}

		/// <summary>
		/// setIP, setCP and setKUP build the same CertRepMessage from unwrapped responses and
		/// differ only in the alternative they select.
		/// </summary>
		public virtual void setIP(ECertResponse[] certResponses)
		{
			CertResponse[] aObject = (CertResponse[])BaseASNWrapper.unwrapArray(certResponses);
			PKIBody obj = (PKIBody)mObject;
			obj.set_ip(new CertRepMessage(new _SeqOfCertResponse(aObject)));
		}

		public virtual void setCP(ECertResponse[] certResponses)
		{
			CertResponse[] aObject = (CertResponse[])BaseASNWrapper.unwrapArray(certResponses);
			PKIBody obj = (PKIBody)mObject;
			obj.set_cp(new CertRepMessage(new _SeqOfCertResponse(aObject)));
		}

		public virtual void setKUP(ECertResponse[] certResponses)
		{
			CertResponse[] aObject = (CertResponse[])BaseASNWrapper.unwrapArray(certResponses);
			PKIBody obj = (PKIBody)mObject;
			obj.set_kup(new CertRepMessage(new _SeqOfCertResponse(aObject)));
		}

		/// <summary>
		/// Stores the unwrapped statuses as certConf content; getCertConfirmStatuses reads them
		/// back.
		/// </summary>
		public virtual void setCertConf(ECertStatus[] certStatuses)
		{
			PKIBody obj = (PKIBody)mObject;
			obj.set_certConf(new CertConfirmContent((CertStatus[])BaseASNWrapper.unwrapArray(certStatuses)));
		}

		/// <summary>
		/// Stores the wrapped object as krp without copying it through new ASN.1 types.
		/// </summary>
		public virtual void setKRP(EKeyRecRepContent repContent)
		{
			((PKIBody)mObject).set_krp((KeyRecRepContent)repContent.getObject());
		}

		public virtual void setGenMsgContent(GenMsgContent genMsgContent)
		{
			((PKIBody)mObject).set_genm(genMsgContent);
		}

		public virtual void setGenRepContent(GenRepContent genRepContent)
		{
			((PKIBody)mObject).set_genp(genRepContent);
		}

		public virtual void setError(ErrorMsgContent errorMsgContent)
		{
			((PKIBody)mObject).set_error(errorMsgContent);
		}

		/// <summary>
		/// Poll request and poll response setters unwrap into the element types that the
		/// PollReqContent and PollRepContent constructors take.
		/// </summary>
		public virtual void setPollReq(EPollReq[] reqContents)
		{
			PKIBody obj = (PKIBody)mObject;
			obj.set_pollReq(new PollReqContent((PollReqContent_element[])BaseASNWrapper.unwrapArray(reqContents)));
		}

		public virtual void setPollRep(EPollRep[] repContents)
		{
			PKIBody obj = (PKIBody)mObject;
			obj.set_pollRep(new PollRepContent((PollRepContent_element[])BaseASNWrapper.unwrapArray(repContents)));
		}

		/// <summary>
		/// Each list entry is a Triple of status info, issuer name and serial number.
		/// </summary>
		[Signature("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/common/util/bag/Triple<Ltr/gov/galrebex/renvevik/raldevia/api/asn/cmp/EPKIStatusInfo;Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/EGeneralName;Ljava/math/BigInteger;>;>;)V")]
		public virtual void setRP(java.util.List revContents)
		{
			// Two parallel arrays of equal length are filled from the same triple, so status[i]
			// and revCerts[i] describe the same certificate. For example, a list of two triples
			// gives two statuses and two CertIds.
			PKIStatusInfo[] array = new PKIStatusInfo[revContents.size()];
			CertId[] array2 = new CertId[revContents.size()];
			for (int i = 0; i < revContents.size(); i++)
			{
				Triple triple = (Triple)revContents.get(i);
				array[i] = (PKIStatusInfo)((EPKIStatusInfo)triple.getmNesne1()).getObject();
				GeneralName generalName = (GeneralName)((EGeneralName)triple.getmNesne2()).getObject();
				// The CertId pairs the unwrapped GeneralName with the serial converted to
				// Asn1BigInteger.
				array2[i] = new CertId(generalName, new Asn1BigInteger((java.math.BigInteger)triple.getmNesne3()));
			}
			// Only status and revCerts are assigned before the content is set as rp.
			RevRepContent revRepContent = new RevRepContent();
			revRepContent.status = new RevRepContent_status(array);
			revRepContent.revCerts = new RevRepContent_revCerts(array2);
			((PKIBody)mObject).set_rp(revRepContent);
		}

		/// <summary>
		/// Selects the pkiconf alternative, which carries no content.
		/// </summary>
		public virtual void setPkiConf()
		{
			((PKIBody)mObject).set_pkiconf();
		}

		/// <summary>
		/// Type tests matching the getters above; they throw on a null mObject rather than
		/// returning false.
		/// </summary>
		public virtual bool isCertificationRequest()
		{
			return ((PKIBody)mObject).getElement() is CertificationRequest;
		}

		public virtual bool isCertReqMessages()
		{
			return ((PKIBody)mObject).getElement() is CertReqMessages;
		}

		public virtual bool isCertRepMessage()
		{
			return ((PKIBody)mObject).getElement() is CertRepMessage;
		}

		/// <summary>
		/// The byte is reinterpreted as sbyte. Every constant above is below 128 and so keeps its
		/// value; the caller's choice decides which alternative receives the CertReqMessages.
		/// </summary>
		public virtual void setCertReqMessages(byte choice, CertReqMsg[] certReqMessages)
		{
			sbyte b = (sbyte)choice;
			((PKIBody)mObject).setElement(b, new CertReqMessages(certReqMessages));
		}

		/// <summary>
		/// Deserialization constructor for .NET runtime serialization; all state is restored by the
		/// base class.
		/// </summary>
		[HideFromJava]
		protected EPKIBody(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}
	}
}
