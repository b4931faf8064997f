/*
 * Reads and writes the BER form of a SEQUENCE holding a required crlHash and an optional
 * crlIdentifier. decode clears both fields, then fills them in order. encode writes the components
 * last-to-first and adds the SEQUENCE tag after the content length is known, so crlHash comes out
 * ahead of crlIdentifier. print dumps whichever fields are set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class CrlValidatedID : Asn1Type
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Tag class and form values checked against peeked tags: class 0 is universal, form 0 is
		/// primitive and 32 is constructed, and tag numbers 4 and 16 are OCTET STRING and SEQUENCE.
		/// </summary>
		private const short UniversalClass = 0;
		private const short PrimitiveForm = 0;
		private const short ConstructedForm = 32;
		private const int OctetStringTagCode = 4;
		private const int SequenceTagCode = 16;
		/// <summary>
		/// Required: encode throws if this is null.
		/// </summary>
		public OtherHash crlHash;
		/// <summary>
		/// Optional: null means it is left out of the encoding.
		/// </summary>
		public CrlIdentifier crlIdentifier;
		
		static CrlValidatedID()
		{
			Asn1Type.setKey(SecondaryBlob.TimestampKey);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void MarkTypeInitialized()
		{
		}
		
		public virtual void  init()
		{
			crlHash = null;
			crlIdentifier = null;
		}
		public CrlValidatedID()
		{
			init();
		}
		
		public CrlValidatedID(OtherHash crlHash_, CrlIdentifier crlIdentifier_)
		{
			this.crlHash = crlHash_;
			this.crlIdentifier = crlIdentifier_;
		}
		
		/// <summary>
		/// crlIdentifier keeps its default null, so encode emits only the hash.
		/// </summary>
		public CrlValidatedID(OtherHash crlHash_)
		{
			this.crlHash = crlHash_;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  decode(Asn1BerDecodeBuffer buffer, bool getExplicitMarker, int implicitLength)
		{
			
			int decodeLength;
			int explicitTagLen;
			
			if (getExplicitMarker)
			{
				explicitTagLen = matchTag(buffer, Asn1Tag.SEQUENCE);
			}
			else
				explicitTagLen = 0;
			// With an explicit tag the length comes from the matched SEQUENCE header; otherwise
			// the caller's implicit length bounds the content.
			decodeLength = getExplicitMarker ? explicitTagLen : implicitLength;
			// Clears both fields so that an absent optional crlIdentifier reads as null rather
			// than as a value left over from an earlier decode.
			init();
			
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, decodeLength);
			
			Asn1Tag mtag;
			IntHolder lenHolder = new IntHolder();
			if (!context.expired())
			{
				// The tag is peeked, not consumed, so crlHash can accept either a primitive OCTET
				// STRING or a constructed SEQUENCE before it decodes its own tag.
				mtag = buffer.peekTag();
				if (mtag.equals(UniversalClass, PrimitiveForm, OctetStringTagCode) ||
					mtag.equals(UniversalClass, ConstructedForm, SequenceTagCode))
				{
					crlHash = new OtherHash();
					// lenHolder.value is still 0 here; because the explicit flag is true, the
					// element reads its own length.
					crlHash.decode(buffer, true, lenHolder.value);
				}
				else
				{
					throw new Asn1MissingRequiredException(buffer, "crlHash");
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "crlHash");
			}
			
			// crlIdentifier is decoded only when the next element is a constructed SEQUENCE;
			// otherwise it stays null.
			if (context.matchElemTag(UniversalClass, ConstructedForm, SequenceTagCode, lenHolder, false))
			{
				crlIdentifier = new CrlIdentifier();
				crlIdentifier.decode(buffer, true, lenHolder.value);
			}
			
			// A SEQUENCE still left inside the bounds after both fields means elements are out of
			// order.
			if (!context.expired())
			{
				mtag = buffer.peekTag();
				if (mtag.equals(UniversalClass, ConstructedForm, SequenceTagCode))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTag)
		{
			int encodeLength;
			encodeLength = 0;
			
			int octstrcompLen1;
			
			// Encoded first so that, written backward, it lands after crlHash.
			if (crlIdentifier != null)
			{
				octstrcompLen1 = crlIdentifier.encode(buffer, true);
				encodeLength += octstrcompLen1;
			}
			if (crlHash != null)
			{
				octstrcompLen1 = crlHash.encode(buffer, true);
				encodeLength += octstrcompLen1;
			}
			else
			{
				throw new Asn1MissingRequiredException("crlHash");
			}
			
			// The outer tag and length are added last and cover the summed component length.
			if (explicitTag)
				encodeLength += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, encodeLength);
			return encodeLength;
		}
		
		/// <exclude/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  print(java.io.PrintStream _out, System.String _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + " ::= {");
			
			if (crlHash != null)
			{
				crlHash.print(_out, "crlHash", _level + 1);
			}
			
			if (crlIdentifier != null)
			{
				crlIdentifier.print(_out, "crlIdentifier", _level + 1);
			}
			
			indent(_out, _level);
			_out.println("}");
		}
		
		/// <exclude/>
		protected CrlValidatedID(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}
	}
}
