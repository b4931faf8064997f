/*
 * Wraps TBSCertList, the signed body of a certificate revocation list, reading and writing its
 * fields through typed wrappers. Optional fields (version, nextUpdate, revokedCertificates,
 * crlExtensions) come back as null when absent. Apart from version, a null argument to their
 * setters clears them. Dates arrive as Calendar and go through UtilTime.calendarToTimeFor3280. The
 * revoked-entry array is wrapped and unwrapped element by element with wrapArray and unwrapArray.
 */
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.asn.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
  [System.Serializable]
  public class ETBSCertList : BaseASNWrapper
  {
    public static void RegisterTbsCertListType()
    {
    }

    public ETBSCertList(TBSCertList aObject)
      : base((Asn1Type) aObject)
    {
    }

    /// <summary>
    /// Starts from an empty TBSCertList whose fields the caller fills through the setters.
    /// </summary>
    public ETBSCertList()
      : base((Asn1Type) new TBSCertList())
    {
    }

    public virtual EVersion getVersion()
    {
      // An absent version gives null rather than a wrapper around nothing.
      if (((TBSCertList) this.mObject).version == null)
        return (EVersion) null;
      // Builds a new EVersion from the numeric value, so the returned wrapper does not hold the
      // stored Version object.
      return new EVersion(((TBSCertList) this.mObject).version.value);
    }

    public virtual void setVersion(long aVersion)
    {
      long num = aVersion;
      Version version = new Version(num);
      ((TBSCertList) this.mObject).version = version;
    }

    /// <summary>
    /// Stores the wrapper's underlying Version; a null aVersion throws instead of clearing the
    /// field.
    /// </summary>
    public virtual void setVersion(EVersion aVersion) => ((TBSCertList) this.mObject).version = (Version) aVersion.getObject();

    public virtual EAlgorithmIdentifier getSignatureAlgorithm()
    {
      // Not null-checked, so an unset signature is passed to EAlgorithmIdentifier as null.
      AlgorithmIdentifier signature = ((TBSCertList) this.mObject).signature;
      return new EAlgorithmIdentifier(signature);
    }

    public virtual void setSignatureAlgorithm(EAlgorithmIdentifier aSignature) => ((TBSCertList) this.mObject).signature = (AlgorithmIdentifier) aSignature.getObject();

    public virtual EName getIssuer()
    {
      Name issuer = ((TBSCertList) this.mObject).issuer;
      return new EName(issuer);
    }

    public virtual void setIssuer(EName aName) => ((TBSCertList) this.mObject).issuer = (Name) aName.getObject();

    /// <summary>
    /// Like getSignatureAlgorithm, this has no null check, so an unset thisUpdate is wrapped as
    /// null.
    /// </summary>
    public virtual ETime thisUpdate()
    {
      Time thisUpdate = ((TBSCertList) this.mObject).thisUpdate;
      return new ETime(thisUpdate);
    }

    public virtual void setThisUpdate(Calendar aThisUpdate)
    {
      Calendar calendar = aThisUpdate;
      Time time = UtilTime.calendarToTimeFor3280(calendar);
      ((TBSCertList) this.mObject).thisUpdate = time;
    }

    public virtual ETime nextUpdate()
    {
      if (((TBSCertList) this.mObject).nextUpdate == null)
        return (ETime) null;
      Time nextUpdate = ((TBSCertList) this.mObject).nextUpdate;
      return new ETime(nextUpdate);
    }

    public virtual void setNextUpdate(Calendar aNextUpdate)
    {
      // A null date removes nextUpdate, after which nextUpdate() returns null.
      if (aNextUpdate == null)
      {
        ((TBSCertList) this.mObject).nextUpdate = (Time) null;
        return;
      }
      Calendar calendar = aNextUpdate;
      Time time = UtilTime.calendarToTimeFor3280(calendar);
      ((TBSCertList) this.mObject).nextUpdate = time;
    }

    public virtual ERevokedCertificateElement[] getRevokedCertificates()
    {
      // An absent list yields null, not an empty array.
      if (((TBSCertList) this.mObject).revokedCertificates == null)
        return (ERevokedCertificateElement[]) null;
      TBSCertList_revokedCertificates_element[] elements = ((TBSCertList) this.mObject).revokedCertificates.elements;
      // wrapArray is given the ERevokedCertificateElement class so each raw element comes back
      // wrapped in that type.
      ERevokedCertificateElement[] erevokedCertificateElementArray = (ERevokedCertificateElement[]) (object) BaseASNWrapper.wrapArray((object[]) elements, ikvm.@internal.ClassLiteral<ERevokedCertificateElement>.Value);
      return erevokedCertificateElementArray;
    }

    public virtual void setRevokedCertificates(ERevokedCertificateElement[] aElements)
    {
      // Null removes the list entirely.
      if (aElements == null)
      {
        ((TBSCertList) this.mObject).revokedCertificates = (_SeqOfTBSCertList_revokedCertificates_element) null;
        return;
      }
      TBSCertList mObject = (TBSCertList) this.mObject;
      // Each element must unwrap to a TBSCertList_revokedCertificates_element for the cast to
      // succeed. An empty array stores an empty sequence that is still present, unlike null.
      object[] objArray = BaseASNWrapper.unwrapArray((object[]) aElements);
      _SeqOfTBSCertList_revokedCertificates_element revokedCertificatesElement = new _SeqOfTBSCertList_revokedCertificates_element((TBSCertList_revokedCertificates_element[]) (object) objArray);
      mObject.revokedCertificates = revokedCertificatesElement;
    }

    public virtual EExtensions getCrlExtensions()
    {
      // Absent extensions yield null rather than an empty EExtensions.
      if (((TBSCertList) this.mObject).crlExtensions == null)
        return (EExtensions) null;
      Extensions crlExtensions = ((TBSCertList) this.mObject).crlExtensions;
      return new EExtensions(crlExtensions);
    }

    public virtual void setCrlExtensions(EExtensions aExtensions)
    {
      // Null removes the CRL extensions field.
      if (aExtensions == null)
      {
        ((TBSCertList) this.mObject).crlExtensions = (Extensions) null;
        return;
      }
      TBSCertList mObject = (TBSCertList) this.mObject;
      Extensions extensions = (Extensions) aExtensions.getObject();
      mObject.crlExtensions = extensions;
    }

    protected ETBSCertList(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
