/*
 * Wraps a SubjectInfoAccessSyntax ASN.1 value so it can become a certificate extension:
 * toExtension pairs the wrapper with the subject info access object identifier and the caller's
 * criticality flag.
 */
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
  [System.Serializable]
  public class ESubjectInfoAccessSyntax : BaseASNWrapper, ExtensionType
  {
    public static void RegisterSubjectInfoAccessType()
    {
    }

    public ESubjectInfoAccessSyntax(SubjectInfoAccessSyntax aObject)
      : base((Asn1Type) aObject)
    {
    }

    public virtual EExtension toExtension(bool aCritic)
    {
      // The identifier is built fresh from _ImplicitValues.SubjectInfoAccessOid on each call, and
      // the wrapper itself becomes the extension value.
      return new EExtension(new Asn1ObjectIdentifier(_ImplicitValues.SubjectInfoAccessOid), aCritic, (BaseASNWrapper) this);
    }

    protected ESubjectInfoAccessSyntax(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
