/*
 * Reads and writes ASN.1 BMPString values, where each character is 16 bits stored as two bytes,
 * high byte first. BER decoding matches the tag, then reads either one primitive run of byte pairs
 * or a series of nested octet-string segments, appending everything to one buffer that becomes
 * value. BER encoding walks the string from its end, writing each character's low byte and then
 * its high byte, and adds tag and length afterwards. The PER overloads pass 16 for both width
 * arguments to the inherited encoders and decoders. The static constructor sets up the character
 * set and the universal tag 30.
 */
using System;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
public class Asn1BMPString:Asn1CharString
	{
		public static Asn1CharSet CHARSET
		{
			get
			{
				return BmpCharSet;
			}
			
		}
		public static Asn1Tag TAG
		{
			
			get
			{
				return BmpTag;
			}
			
		}
		internal static Asn1CharSet BmpCharSet;
		public const int BITSPERCHAR = 16;
		internal static Asn1Tag BmpTag;
		
		public static void Initialize()
		{
		}
		
		/// <summary>
		/// Consumes length bytes as pairs, first byte times 256 plus second; for example, 0x00 0x41
		/// gives 65, 'A'. An odd length throws before anything is read, and an exhausted buffer
		/// throws end-of-buffer.
		/// </summary>
		private void ReadChars(Asn1BerDecodeBuffer buffer, java.lang.StringBuffer sb, int length)
		{
			
			bool flag = false;
			if (length % 2 != 0)
			{
				throw new Asn1InvalidLengthException();
			}

			while (length > 0)
			{
				int num4;
				if ((num4 = buffer.read()) == - 1)
				{
					throw new Asn1EndOfBufferException(buffer);
				}
				int num5 = (num4) * 256;
				length += - 1;
				if ((num4 = buffer.read()) == - 1)
				{
					throw new Asn1EndOfBufferException(buffer);
				}
				num5 += num4;
				length += - 1;
				sb.append((char) num5);
				if (flag)
					break;
			}
		}
		
		static Asn1BMPString()
		{
			Asn1CharString.TouchStaticState();
			BmpCharSet = new com.garlabex.asn1j.runtime.BmpCharSet();
			BmpTag = new Asn1Tag((short) 0, (short) 0, 30);
		}
		
		public Asn1BMPString():base((short) 30)
		{
		}
		
		public Asn1BMPString(System.String str):base(str, (short) 30)
		{
		}
		
		public override void  decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			
			int num = b?1:0;
			// When b is true, the tag is matched and its returned length is used; otherwise the
			// caller-supplied i is taken as the length.
			int num2 = (num == 0?i:Asn1Type.matchTag(abdb, BmpTag));
			int num3 = num2;
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			Asn1Tag lastTag = abdb.getLastTag();
			if (lastTag != null && lastTag.isConstructed())
			{
				int num4 = 0;
				Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(abdb, num2);
				while (!asn1BerDecodeContext.expired())
				{
					int num5;
					// Every segment must carry an octet-string tag with a positive length, and
					// segment lengths are summed to grow the buffer.
					if ((num5 = Asn1Type.matchTag(abdb, Asn1OctetString.DefaultTag)) <= 0)
					{
						throw new Asn1Exception(abdb, "Invalid format of constructed value");
					}
					num4 += num5;
					stringBuffer.ensureCapacity(num4);
					ReadChars(abdb, stringBuffer, num5);
				}
				if (num2 == - 9999)
				{
					Asn1Type.matchTag(abdb, Asn1Tag.azk);
				}
			}
			else
			{
				// Primitive form: the byte length halved is the character count.
				stringBuffer.ensureCapacity(num2 / 2);
				ReadChars(abdb, stringBuffer, num3);
			}
			value = stringBuffer.toString();
			abdb.setTypeCode(30);
		}
		
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			
			int num = b?1:0;
			int num2 = java.lang.String.instancehelper_length(value);
			int index = num2 - 1;
			while (index >= 0)
			{
				int num3 = java.lang.String.instancehelper_charAt(value, index);
				byte oo = (byte) (num3 % 256);
				int num7 = (num3) / 256;
				abeb.copy(oo);
				abeb.copy((byte) (num7));
				index -= 1;
			}
			// Content size is twice the character count; "Hi" gives 4 bytes, plus the tag and
			// length bytes when b is true.
			num2 *= 2;
			if (num != 0)
			{
				num2 += abeb.encodeTagAndLength(BmpTag, num2);
			}
			return num2;
		}
		
		public override void  decode(Asn1PerDecodeBuffer apdb)
		{
			
			// 16 matches BITSPERCHAR.
			decode(apdb, 16, 16, null);
		}
		
		public virtual void  decode(Asn1PerDecodeBuffer apdb, Asn1CharSet acs)
		{
			
			decode(apdb, 16, 16, acs);
		}
		
		public virtual void  decode(Asn1PerDecodeBuffer apdb, Asn1CharSet acs, long l1, long l2)
		{
			
			decode(apdb, 16, 16, acs, l1, l2);
		}
		
		public override void  encode(Asn1PerEncodeBuffer apeb)
		{
			
			encode(apeb, 16, 16, null);
		}
		
		public virtual void  encode(Asn1PerEncodeBuffer apeb, Asn1CharSet acs)
		{
			
			encode(apeb, 16, 16, acs);
		}
		
		public virtual void  encode(Asn1PerEncodeBuffer apeb, Asn1CharSet acs, long l1, long l2)
		{
			
			encode(apeb, 16, 16, acs, l1, l2);
		}
		
		public override void  encode(Asn1BerOutputStream abos, bool b)
		{
			
			int num = b?1:0;
			abos.encodeBMPString(value, num != 0, BmpTag);
		}
		
		public override void  encode(Asn1PerOutputStream apos)
		{
			encode(apos.encodeBuffer, 16, 16, null);
			// Each PER stream overload encodes into the stream's buffer, then flushes the
			// completed bytes.
			apos.FlushCompleteBytes(false);
		}
		
		public virtual void  encode(Asn1PerOutputStream apos, Asn1CharSet acs)
		{
			encode(apos.encodeBuffer, 16, 16, acs);
			apos.FlushCompleteBytes(false);
		}
		
		public virtual void  encode(Asn1PerOutputStream apos, Asn1CharSet acs, long l1, long l2)
		{
			encode(apos.encodeBuffer, 16, 16, acs, l1, l2);
			apos.FlushCompleteBytes(false);
		}
		
		protected Asn1BMPString(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
	}
}
