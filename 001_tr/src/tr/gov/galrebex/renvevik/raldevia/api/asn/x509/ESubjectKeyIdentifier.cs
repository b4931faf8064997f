/*
 * Wraps a SubjectKeyIdentifier ASN.1 value, built either from an existing object or from raw
 * key-ID bytes, exposes those bytes, and packages the wrapper as an extension under
 * EExtensions.ID_CE_SubjectKeyIdentifier.
 */
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
  [System.Serializable]
  public class ESubjectKeyIdentifier : BaseASNWrapper, ExtensionType
  {
    public static void RegisterSubjectKeyIdType()
    {
    }

    /// <summary>
    /// Returns the array field of the wrapped object itself, so a caller that changes the array
    /// changes the wrapped value; the cast holds because both public constructors store a
    /// SubjectKeyIdentifier.
    /// </summary>
    public virtual byte[] getValue() => ((SubjectKeyIdentifier) this.mObject).value;

    public ESubjectKeyIdentifier(SubjectKeyIdentifier aObject)
      : base((Asn1Type) aObject)
    {
    }

    public ESubjectKeyIdentifier(byte[] aKeyID)
      : base((Asn1Type) new SubjectKeyIdentifier(aKeyID))
    {
    }

    public virtual EExtension toExtension(bool aCritic)
    {
      return new EExtension(EExtensions.ID_CE_SubjectKeyIdentifier, aCritic, (BaseASNWrapper) this);
    }

    protected ESubjectKeyIdentifier(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
