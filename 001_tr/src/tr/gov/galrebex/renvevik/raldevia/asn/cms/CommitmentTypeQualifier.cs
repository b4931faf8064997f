/*
 * Encodes and decodes a two-field sequence: commitmentTypeIdentifier, an object identifier,
 * followed by qualifier, an open type. Both fields are required in each direction, and an absent
 * one raises Asn1MissingRequiredException. Encoding writes qualifier before the identifier because
 * each write lands in front of the previous one. The outer tag and length are added last, only
 * when explicit.
 */
using System;

using java.io;
using java.lang;
using java.util;

using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{

[System.Serializable]
 public class CommitmentTypeQualifier : Asn1Type
{

    private const long serialVersionUID = 55L;

    private static readonly string[] Names;

    static CommitmentTypeQualifier()
    {
        Names = new string[]{" T/mD7H+s", "2N#lD%L+oY\u0005X>dd5D uD7H+s", "qZ"};
        global::com.garlabex.asn1j.runtime.Asn1Type.setKey(SecondaryBlob.Data);
    }

    /**
     * Creates a new instance of CommitmentTypeQualifier.
     * 
     */
    public CommitmentTypeQualifier() 
    {
        this.init();
    }

    public override void decode
        (Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)

    {

        var explicit_ = @explicit;
        int tlvByteCount;
        if (explicit_)
          {
            tlvByteCount = matchTag(buffer, Asn1Tag.azl);
          }
        else
          {
            tlvByteCount = implicitLength;
          }
        int length = tlvByteCount;
        // Clearing both fields first stops values from an earlier decode surviving a failed one;
        // if decoding fails after the identifier, the identifier stays set and qualifier stays
        // null.
        this.init();

        var _bufctx = new Asn1BerDecodeContext(buffer, length);
        IntHolder _len = new IntHolder();

        // universal, primitive, OBJECT IDENTIFIER
        if (!_bufctx.matchElemTag((short)0, (short)0, 6, _len, false))
        {
            throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Names[1]);
        }
        this.commitmentTypeIdentifier = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
        this.commitmentTypeIdentifier.decode(buffer, true, _len.value);

        // No bytes left after the identifier means the required qualifier is absent.
        if (_bufctx.expired())
        {
            throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer);
        }
        this.qualifier = new global::com.garlabex.asn1j.runtime.Asn1OpenType();
        // The qualifier is taken from the next element, with no tag check made here.
        this.qualifier.decode(buffer, true, 0);

        // Leftover content that starts with another OBJECT IDENTIFIER tag counts as a field out of
        // order; other leftover content raises no error here.
        if (!_bufctx.expired() && buffer.peekTag().equals((short)0, (short)0, 6))
        {
            throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
        }
    }


    public override int encode
        (Asn1BerEncodeBuffer buffer, bool @explicit)

    {
        var explicit_ = @explicit;
        int tlvByteCount = 0;
      
      // A null qualifier fails before anything is written.
      if (this.qualifier != null) 
      {
        tlvByteCount += qualifier.encode(buffer, true);
      } 
      else
      {
        throw
          new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Names[0]);
      }
      // A null identifier throws after the qualifier's bytes are already in the buffer.
      if (this.commitmentTypeIdentifier != null) 
      {
        tlvByteCount += commitmentTypeIdentifier.encode(buffer, true);
      } 
      else
      {
        throw
          new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Names[1]);
      }
      
            // For example, a 7-byte identifier and a 9-byte qualifier total 16, and only an
            // explicit call adds the header bytes.
            if (explicit_) {
              tlvByteCount +=
                buffer.encodeTagAndLength(Asn1Tag.azl, tlvByteCount);
            }
           
            return( tlvByteCount );

        
    }
    
    public override void print
        (PrintStream _out, string _varName, int _level)

    {
      
        // Prints a header from the variable name and Names[2], then each present field one level
        // deeper, then a closing brace at the original level.
        indent(_out, _level);
        _out.println((new StringBuilder()).append(_varName).append(Names[2]).toString());
      if (commitmentTypeIdentifier != null) 
      {
        commitmentTypeIdentifier.print(_out, Names[1], _level+1);
      } 
      if (qualifier != null) 
      {
        qualifier.print(_out, Names[0], _level+1);
      } 
      
        indent(_out, _level);
        _out.println("}");
    }


    /// <summary>
    /// Both the default constructor and decode call this, so an override changes how both start.
    /// </summary>
    public virtual void init()
    {

        this.commitmentTypeIdentifier = null;
        this.qualifier = null;
    }
    
    public CommitmentTypeQualifier(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier commitmentTypeIdentifier_, 
        global::com.garlabex.asn1j.runtime.Asn1OpenType qualifier_) 
    {
        this.commitmentTypeIdentifier = commitmentTypeIdentifier_;
        this.qualifier = qualifier_;
    }
    
    /// <summary>
    /// Builds the identifier from its arc numbers given as an int array.
    /// </summary>
    public CommitmentTypeQualifier(int[] commitmentTypeIdentifier_, 
        global::com.garlabex.asn1j.runtime.Asn1OpenType qualifier_) 
    {
        this.commitmentTypeIdentifier = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(
            commitmentTypeIdentifier_);
        this.qualifier = qualifier_;
    }
    
    public  global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier commitmentTypeIdentifier;  
    public  global::com.garlabex.asn1j.runtime.Asn1OpenType qualifier;    
    protected CommitmentTypeQualifier(global::System.Runtime.Serialization.SerializationInfo serializationInfoP, global::System.Runtime.Serialization.StreamingContext streamingContextP): base(serializationInfoP, streamingContextP)
    {
    }

}

}
