/*
 * Wraps a SubjectPublicKeyInfo, which pairs an algorithm identifier with the public key bits. It
 * is built from an existing object or from encoded bytes. Getters read fields of the wrapped
 * object, wrapping the algorithm in a new EAlgorithmIdentifier, and setters write straight into
 * it.
 */
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
  [System.Serializable]
  public class ESubjectPublicKeyInfo : BaseASNWrapper
  {
    public static void RegisterSubjectPublicKeyInfoType()
    {
    }

    public ESubjectPublicKeyInfo(SubjectPublicKeyInfo aObject)
      : base((Asn1Type) aObject)
    {
    }

    public virtual EAlgorithmIdentifier getAlgorithm()
    {
      AlgorithmIdentifier algorithm = ((SubjectPublicKeyInfo) this.mObject).algorithm;
      return new EAlgorithmIdentifier(algorithm);
    }

    /// <summary>
    /// Hands the encoded bytes and a fresh, empty SubjectPublicKeyInfo to the base constructor.
    /// </summary>
    public ESubjectPublicKeyInfo(byte[] publicKeyInfoInBytes)
      : base(publicKeyInfoInBytes, (Asn1Type) new SubjectPublicKeyInfo())
    {
    }

    /// <summary>
    /// Stores the wrapper's underlying AlgorithmIdentifier, not a copy of the wrapper.
    /// </summary>
    public virtual void setAlgorithm(EAlgorithmIdentifier aAlgorithm) => ((SubjectPublicKeyInfo) this.mObject).algorithm = (AlgorithmIdentifier) aAlgorithm.getObject();

    /// <summary>
    /// Returns the bit string's byte array directly; any bit count is not returned with it.
    /// </summary>
    public virtual byte[] getSubjectPublicKey() => ((SubjectPublicKeyInfo) this.mObject).subjectPublicKey.value;

    public virtual void setSubjectPublicKey(byte[] aValue)
    {
      SubjectPublicKeyInfo mObject = (SubjectPublicKeyInfo) this.mObject;
      // A null aValue throws NullReferenceException here, before the key is changed.
      int length = aValue.Length;
      int num = 8;
      // The bit length is the byte count times 8, so a 32-byte key becomes a 256-bit string with
      // no unused trailing bits.
      Asn1BitString asn1BitString = new Asn1BitString(length * num, aValue);
      mObject.subjectPublicKey = asn1BitString;
    }

    protected ESubjectPublicKeyInfo(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
