/*
 * Holds an ASN.1 SEQUENCE of two required fields: a DepoASNKokSertifika under context tag [0] and
 * a DepoASNRawImza under tag [1]. It converts this to and from BER. decode reads the fields in
 * order, and encode writes them in reverse into a buffer that fills backward.
 */
using System;
using com.garlabex.asn1j.runtime;
namespace tr.gov.galrebex.renvevik.raldevia.asn.depo
{
    [Serializable]
    public class DepoASNImza : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public DepoASNKokSertifika imzalanan;
		public DepoASNRawImza imza;
		/// <summary>
		/// Clears both fields, so an instance reused for decode keeps nothing from before.
		/// </summary>
		public virtual void  init()
		{
			imzalanan = null;
			imza = null;
		}
		
		public DepoASNImza()
		{
			init();
		}
		
		/// <summary>
		/// Stores the references as given; encode later throws if either is null.
		/// </summary>
		public DepoASNImza(DepoASNKokSertifika imzalanan_, DepoASNRawImza imza_)
		{
			imzalanan = imzalanan_;
			imza = imza_;
		}
		
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
		/// </exception>
		/// <exception cref="java.io.IOException">
		/// </exception>
		public override void  decode(Asn1BerDecodeBuffer buffer, bool _explicit, int tlvByteCount)
		{
			int implicitLength;
			// With _explicit the outer SEQUENCE tag is matched here. Otherwise the caller has
			// already read the tag and passes the content length in tlvByteCount.
			if (_explicit)
			{
				implicitLength = matchTag(buffer, Asn1Tag.SEQUENCE);
			}
			else
				implicitLength = tlvByteCount;
			init();
			// Bounds reads to implicitLength bytes, so expired() can tell when the content is used
			// up.
			Asn1BerDecodeContext gCtxt = new Asn1BerDecodeContext(buffer, implicitLength);
			IntHolder lenHolder = new IntHolder();
			
			// Expects a context-specific (0x80), constructed (32) tag [0]; since the field is
			// required, its absence throws.
			if (gCtxt.matchElemTag((short) 0x80, (short) 32, (int) 0, lenHolder, true))
			{
				int startCount = buffer.getByteCount();
				
				
				imzalanan = new DepoASNKokSertifika();
				imzalanan.decode(buffer, false, lenHolder.value);
				
				// The bytes the nested decode consumed must match the declared length. For
				// example, a declared 120 with 118 read throws.
				int encodingLength = buffer.getByteCount() - startCount;
				try
				{
					if (encodingLength != lenHolder.value)
					{
						// -9999 marks an indefinite length encoding
						if (lenHolder.value != -9999)
						{
							throw new Asn1InvalidLengthException();
						}
					}
				}
                catch (Asn1Exception e)
				{
					throw e;
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "DepoASNImza.imzalanan");
			}
			
			if (gCtxt.matchElemTag((short) 0x80, (short) 32, (int) 1, lenHolder, true))
			{
				int startCount = buffer.getByteCount();
				
				
				imza = new DepoASNRawImza();
				imza.decode(buffer, false, lenHolder.value);
				
				int encodingLength = buffer.getByteCount() - startCount;
				try
				{
					if (encodingLength != lenHolder.value)
					{
						// -9999 marks an indefinite length encoding
						if (lenHolder.value != -9999)
						{
							throw new Asn1InvalidLengthException();
						}
					}
				}
                catch (Asn1Exception e)
				{
					throw e;
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "DepoASNImza.imza");
			}
			
            // Leftover content is only checked for a repeated [0] or [1], which means the fields
            // are out of order or duplicated.
            if (!gCtxt.expired())
			{
				Asn1Tag anyTag = buffer.peekTag();
				try
				{
                    if (anyTag.equals((short) 0x80, (short) 32, (int) 0))
					{
						throw new Asn1SeqOrderException();
					}
				}
                catch (Asn1Exception e)
				{
					throw e;
				}
				try
				{
                    if (anyTag.equals((short) 0x80, (short) 32, (int) 1))
					{
						throw new Asn1SeqOrderException();
					}
				}
                catch (Asn1Exception e)
				{
					throw e;
				}
			}
		}
		
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
		/// </exception>
		public override int encode(Asn1BerEncodeBuffer buffer, bool _explicit)
		{
			int dataLength = 0;
			// Encode data
			
			if (imza != null)
			{
				int tmpLength = imza.encode(buffer, false);
				tmpLength += buffer.encodeTagAndLength((short) 0x80, (short) 32, (int) 1, tmpLength);
				dataLength += tmpLength;
			}
			else
				throw new Asn1MissingRequiredException("imza");
			if (imzalanan != null)
			{
				int tmpLength = imzalanan.encode(buffer, false);
				tmpLength += buffer.encodeTagAndLength((short) 0x80, (short) 32, (int) 0, tmpLength);
				dataLength += tmpLength;
			}
			else
				throw new Asn1MissingRequiredException("imzalanan");
			
			// Encode Explicit tags
			if (_explicit)
			{
				// The SEQUENCE header wraps the combined length of both tagged fields.
				dataLength += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, dataLength);
			}
			return dataLength;
		}
		
		public override void  print(java.io.PrintStream _out, System.String _varName, int _level)
		{
			try
			{
				indent(_out, _level);
				_out.println(_varName + " SEQUENCE {");
                // Null fields are skipped, so a partly filled object still prints.
                if (imzalanan != null)
				{
					imzalanan.print(_out, "imzalanan", _level + 1);
				}
			}
            catch (Asn1InvalidLengthException e)
			{
				throw e;
			}
			try
			{
				if (imza != null)
				{
					imza.print(_out, "imza", _level + 1);
				}
			}
            catch (Asn1InvalidLengthException e)
			{
				throw e;
			}
			indent(_out, _level); _out.println("}");
		}
		
		static DepoASNImza()
		{
            setKey(tr.gov.galrebex.renvevik.raldevia.asn.depo.ByteTableHolder.Table);
		}
		
		protected DepoASNImza(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
    }
}
