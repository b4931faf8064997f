/*
 * PlaceOfBirth is a DirectoryString with no fields of its own. Its decode and encode pass the
 * explicit flag and implicit length straight to DirectoryString. The static initializer sets up
 * DirectoryString statics before registering ByteTable.Data.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
  [Serializable]
  public class PlaceOfBirth : DirectoryString
  {
    private const long serialVersionUID = 55;

    static PlaceOfBirth()
    {
      // DirectoryString's statics are set up before the key is registered.
      DirectoryString.InitializeStatics();
      Asn1Type.setKey(ByteTable.Data);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TypeInitMarker()
    {
    }

    public PlaceOfBirth()
    {
    }

    [HideFromJava]
    protected PlaceOfBirth(SerializationInfo obj0, StreamingContext obj1)
      : base(obj0, obj1)
    {
    }

    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
      // Turning the flag into 0 or 1 and back hands the base the same value it was given.
      int num = @explicit ? 1 : 0;
      base.decode(buffer, num != 0, implicitLength);
    }

    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
    {
      int num = @explicit ? 1 : 0;
      int length = base.encode(buffer, num != 0);
      return length;
    }
  }
}
