/*
 * Holds a request of three required fields (a card serial number `kartSeriNo`, a UTF-8 string
 * `kayitciAdi` and an enumerated `islemTipi`) and converts it to and from ASN.1 BER. `decode`
 * reads the fields in that order and rejects any that is missing or repeated. `encode` writes them
 * in the opposite order and adds the outer tag and length last, once the content size is known.
 * Field names for errors and printing come from a static table filled when the class is first
 * used.
 */
#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	[global::System.Serializable]
	public class RALDEVIASertifikaIptalTalep : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		/// <summary>
		/// Shared by all instances and filled once by the static constructor: index 0 names
		/// `islemTipi`, 1 `kartSeriNo`, 2 `kayitciAdi`, and 3 is appended to the variable name in
		/// the `print` header.
		/// </summary>
		private static string[] elementNames;
		
		private const long serialVersionUID = 55L;
		
		public global::com.garlabex.asn1j.runtime.Asn1UTF8String kayitciAdi;
		
		public global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_kartSeriNo kartSeriNo;
		
		public global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi islemTipi;
		
		public RALDEVIASertifikaIptalTalep() : base()
		{
			this.islemTipi = null;
			// `init` leaves every field null, so an instance built this way fails `encode` until
			// all three fields are set.
			this.init();
		}
		
		public RALDEVIASertifikaIptalTalep(tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_kartSeriNo kartSeriNo_, global::com.garlabex.asn1j.runtime.Asn1UTF8String kayitciAdi_, tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi islemTipi_) : base()
		{
			this.islemTipi = null;
			this.kartSeriNo = kartSeriNo_;
			this.kayitciAdi = kayitciAdi_;
			this.islemTipi = islemTipi_;
		}
		
		public virtual void init()
		{
			this.kartSeriNo = null;
			this.kayitciAdi = null;
			this.islemTipi = null;
		}
		
		public RALDEVIASertifikaIptalTalep(tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_kartSeriNo kartSeriNo_, string kayitciAdi_, tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi islemTipi_) : base()
		{
			this.islemTipi = null;
			this.kartSeriNo = kartSeriNo_;
			// Wraps the plain string, so callers need not build an `Asn1UTF8String` themselves.
			this.kayitciAdi = new global::com.garlabex.asn1j.runtime.Asn1UTF8String(kayitciAdi_);
			this.islemTipi = islemTipi_;
		}
		
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With an explicit tag the outer tag is matched and its length read from the buffer;
			// otherwise the caller has already consumed the tag and passes the content length in.
			int length = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;
			// Clears the fields so values from an earlier decode don't survive a failed one.
			this.init();
			// Bounds the reads to this element's content, which is what `expired()` later checks.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder elementLength = new global::com.garlabex.asn1j.runtime.IntHolder();
			
			// Expects a universal constructed tag 16 (SEQUENCE) for `kartSeriNo`; tags 12 and 10
			// below are UTF8String and ENUMERATED.
			if (!context.matchElemTag(0, 32, 16, elementLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, elementNames[1]);
			}
			this.kartSeriNo = new global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_kartSeriNo();
			this.kartSeriNo.decode(buffer, true, elementLength.value);
			
			if (!context.matchElemTag(0, 0, 12, elementLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, elementNames[2]);
			}
			this.kayitciAdi = new global::com.garlabex.asn1j.runtime.Asn1UTF8String();
			this.kayitciAdi.decode(buffer, true, elementLength.value);
			
			if (!context.matchElemTag(0, 0, 10, elementLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, elementNames[0]);
			}
			int islemTipi_ = buffer.decodeEnumValue(global::com.garlabex.asn1j.runtime.Asn1Enumerated.EnumeratedTag, true, elementLength.value);
			// The raw integer is mapped to an `islemTipi` instance through `valueOf`.
			this.islemTipi = global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi.valueOf(islemTipi_);
			
			// Leftover content is only an error when its tag matches one of the three fields,
			// which means a repeated or misordered field; any other trailing element is left
			// unread.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(0, 32, 16) || nextTag.equals(0, 0, 12) || nextTag.equals(0, 0, 10))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;
			int encode;
			// Each check runs just before its field is written, so a null `kartSeriNo` throws only
			// after `islemTipi` and `kayitciAdi` are already in the buffer.
			if (this.islemTipi == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(elementNames[0]);
			}
			encode = this.islemTipi.encode(buffer, true);
			totalLength += encode;
			
			if (this.kayitciAdi == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(elementNames[2]);
			}
			encode = this.kayitciAdi.encode(buffer, true);
			totalLength += encode;
			
			if (this.kartSeriNo == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(elementNames[1]);
			}
			encode = this.kartSeriNo.encode(buffer, true);
			totalLength += encode;
			
			// Without an explicit tag only the content length is returned. For example, 18 content
			// bytes plus a 2-byte tag and length give 20.
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}
		
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(elementNames[3]).toString());
			// Null fields are skipped; set fields print one level deeper than the header and
			// closing brace.
			if (this.kartSeriNo != null)
			{
				this.kartSeriNo.print(_out, elementNames[1], _level+1);
			}
			if (this.kayitciAdi != null)
			{
				this.kayitciAdi.print(_out, elementNames[2], _level+1);
			}
			if (this.islemTipi != null)
			{
				this.islemTipi.print(_out, elementNames[0], _level+1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}
		
		/// <summary>
		/// Hands deserialization to the base class; this class restores no fields of its own.
		/// </summary>
		protected RALDEVIASertifikaIptalTalep(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		private static int UnscrambleKeyAt(int index)
		{
			// Cycles through five key values by position, so index 7 gives 7 % 5 = 2, which
			// returns 15.
			switch (index % 5)
			{
				case 0:
					return 28;
				case 1:
					return 74;
				case 2:
					return 15;
				case 3:
					return 98;
				default:
					return 76;
			}
		}
		
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// XORs each character with the key for its position, starting at index 0 for every
				// string; applying the same keys twice restores the input.
				chars[i] = (char)(chars[i] ^ UnscrambleKeyAt(i));
			}
			return string.Intern(new string(chars));
		}
		
		static RALDEVIASertifikaIptalTalep()
		{
			string[] names = new string[4];
			names[0] = Unscramble("u9c\u0007!H#\u007F\u000B");
			names[1] = Unscramble("w+}\u0016\u001Fy8f,#");
			names[2] = Unscramble("w+v\u000B8\u007F#N\u0006%");
			names[3] = Unscramble("<1");
			elementNames = names;
			// Passes the shared byte table to the runtime's static `setKey` once, when the type is
			// first loaded.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ByteTable.Data);
		}
	}
}
