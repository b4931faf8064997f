/*
 * Holds a non-empty array of CommitmentTypeQualifier values and converts it to and from BER as one
 * constructed value. Decoding reads elements until the enclosing length is used up. Encoding
 * writes the contents before their tag and length, so the elements go last to first. Both
 * directions reject an empty array with Asn1ConsVioException.
 */
using System;

using java.io;
using java.lang;
using java.util;

using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{

[System.Serializable]
 public class CommitmentTypeIndication_commitmentTypeQualifier : Asn1Type
{

    private const long serialVersionUID = 55L;

    private static readonly string ElementsName;

    static CommitmentTypeIndication_commitmentTypeQualifier()
    {
        ElementsName = "1N$jD$D)nD5\u007f@eD:G/\u007ft";
        global::com.garlabex.asn1j.runtime.Asn1Type.setKey(SecondaryBlob.Data);
    }

    /**
     * Creates a new instance of CommitmentTypeIndication_commitmentTypeQualifier.
     * 
     */
    public CommitmentTypeIndication_commitmentTypeQualifier() 
    {
        this.elements = null;
    }

    public override void decode
        (Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)

    {

        var explicit_ = @explicit;
        int tlvByteCount;
        if (explicit_)
          {
            // With an explicit tag, it must match Asn1Tag.azl and the returned length bounds the
            // contents; otherwise the caller supplies that length.
            tlvByteCount = matchTag(buffer, Asn1Tag.azl);
          }
        else
          {
            tlvByteCount = implicitLength;
          }
        int length = tlvByteCount;
        var list = new LinkedList();

        // The loop stops once the bytes counted in length are consumed, so bytes after this value
        // are not read.
        var _bufctx = new Asn1BerDecodeContext(buffer, length);
        int _id = 0;

        while (!_bufctx.expired())
        {
            CommitmentTypeQualifier x_ = new CommitmentTypeQualifier();
            // Each element has its own tag, so explicit is true and the 0 in _id is passed as the
            // implicit length, which that decode ignores in this case.
            x_.decode(buffer, true, _id);
            list.add(x_);
        }

        this.elements = new CommitmentTypeQualifier[list.size()];
        list.toArray((object[])this.elements);

        if (this.elements.Length < 1) {
            throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(ElementsName, (long)this.elements.Length);
        }
    }


    public override int encode
        (Asn1BerEncodeBuffer buffer, bool @explicit)

    {
        var explicit_ = @explicit;
        int tlvByteCount = 0;

        if (this.elements.Length < 1) {
            throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(ElementsName, (long)this.elements.Length);
        }
        // Each write lands in front of the previous one, so going from last to first keeps the
        // original order in the output.
        for (int i = elements.Length - 1; i >= 0; i-=1) {
            tlvByteCount += elements[i].encode(buffer, true);
        }

            // For example, elements of 10 and 12 bytes give 22, or 24 with a one-byte tag and
            // one-byte length when explicit.
            if (explicit_) {
              tlvByteCount +=
                buffer.encodeTagAndLength(Asn1Tag.azl, tlvByteCount);
            }
           
            return( tlvByteCount );

        
    }
    
    public override void print
        (PrintStream _out, string _varName, int _level)

    {
      
      // Each element prints under an indexed name such as "q[0]" at the same level; a null array
      // prints nothing.
      if (elements != null)
        {
          for (int i = 0; i < elements.Length; i += 1)
            {
                string name = (new StringBuilder()).append(_varName).append("[").append(i).append("]").toString();
                elements[i].print(_out, name, _level);
            }
        }
    }

    public CommitmentTypeIndication_commitmentTypeQualifier
        (int numRecords) 
    {
        // Slots start null and must be filled before encode, which calls encode on every slot.
        this.elements = new CommitmentTypeQualifier[numRecords];
    }

    public CommitmentTypeIndication_commitmentTypeQualifier
        (CommitmentTypeQualifier[] elements_) 
    {
        this.elements = elements_;
    }


    
    public  CommitmentTypeQualifier[] elements;  

    public override int getLength()
	{
        return elements.Length;
    }
    
    protected CommitmentTypeIndication_commitmentTypeQualifier(global::System.Runtime.Serialization.SerializationInfo serializationInfoP, global::System.Runtime.Serialization.StreamingContext streamingContextP): base(serializationInfoP, streamingContextP)
    {
    }

}

}
