/*
 * Defines a type that adds no fields or encoding rules of its own to PDSParameter. Its
 * constructors hand the two string values to the base. Its decode and encode pass the explicit
 * flag and the implicit length through unchanged. Its static constructor calls
 * PDSParameter.ResetStatics and then Asn1Type.setKey.
 */
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
  [Serializable]
  public class PhysicalDeliveryOfficeName : PDSParameter
  {
    private const long serialVersionUID = 55L;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public static void InitializeClass()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PhysicalDeliveryOfficeName()
    {
    }

    /// <summary>
    /// This overload takes the runtime string types, and the next one takes plain strings; the base
    /// constructor handles both.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public PhysicalDeliveryOfficeName(Asn1PrintableString printable_string_, Asn1T61String teletex_string_)
      : base(printable_string_, teletex_string_)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PhysicalDeliveryOfficeName(string printable_string_, string teletex_string_)
      : base(printable_string_, teletex_string_)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
      // Turning the flag into 0 or 1 and back leaves its value unchanged, so the base sees exactly
      // what the caller passed.
      int num = @explicit ? 1 : 0;
      base.decode(buffer, num != 0, implicitLength);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
    {
      int num1 = @explicit ? 1 : 0;
      // The byte count returned by the base is returned as it is.
      int num2 = base.encode(buffer, num1 != 0);
      return num2;
    }

    static PhysicalDeliveryOfficeName()
    {
      // ResetStatics runs before setKey, and both run once when this class is first initialized.
      PDSParameter.ResetStatics();
      Asn1Type.setKey(EncodingKeys.meq);
    }

    [HideFromJava]
    protected PhysicalDeliveryOfficeName(SerializationInfo _param1, StreamingContext _param2)
      : base(_param1, _param2)
    {
    }
  }
}
