/*
 * Models a CMS structure that pairs a content-type object identifier, a content-encryption
 * algorithm and optional encrypted bytes, and converts it to and from BER. decode reads the three
 * elements in order from a decode buffer and rejects misplaced ones. encode writes them in reverse
 * into an encode buffer and returns the byte count. print dumps the fields as an indented tree. A
 * static constructor builds the Labels names used in errors and printing, and registers a key with
 * the Asn1Type base before any instance is created.
 */
using System;

using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class EncryptedContentInfo : Asn1Type
	{
		
		
		/// <summary>
		/// Labels is static readonly, so it can only be assigned here. Indices 0 to 2 name the
		/// three fields, and index 3 is appended to the variable name in print.
		/// </summary>
		static EncryptedContentInfo()
		{
			string[] labels = new string[4];
			labels[0] = Unscramble("큚뚘㝞⼜㹘颔鮐늒桴⪶䆸⚺ꭼ괾㙀㿂");
			labels[1] = Unscramble("`\u001C\u0017~+m\u0007<d-q\n\t~'l\u001D8f)l\u0001\u0010~&n");
			labels[2] = Unscramble("芘֍갨");
			labels[3] = Unscramble("#\u0008");
			Labels = labels;
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(CmsConstants.DefaultKey);
		}
		
		private const long serialVersionUID = 55L;
		
		public Asn1ObjectIdentifier contentType;
		
		public AlgorithmIdentifier contentEncryptionAlgorithm;
		
		public Asn1OctetString encryptedContent;

		private static readonly string[] Labels;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EncryptedContentInfo()
		{
			init();
		}

		/// <summary>
		/// decode calls this first, so a value from an earlier decode does not survive when the
		/// optional encrypted content is absent.
		/// </summary>
		public virtual void init()
		{
			contentType = null;
			contentEncryptionAlgorithm = null;
			encryptedContent = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EncryptedContentInfo(Asn1ObjectIdentifier contentType_, AlgorithmIdentifier contentEncryptionAlgorithm_, Asn1OctetString encryptedContent_)
		{
			this.contentType = contentType_;
			this.contentEncryptionAlgorithm = contentEncryptionAlgorithm_;
			this.encryptedContent = encryptedContent_;
		}

		/// <summary>
		/// encryptedContent stays null, so encode omits the optional [0] element.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EncryptedContentInfo(Asn1ObjectIdentifier contentType_, AlgorithmIdentifier contentEncryptionAlgorithm_)
		{
			this.contentType = contentType_;
			this.contentEncryptionAlgorithm = contentEncryptionAlgorithm_;
		}

		/// <summary>
		/// Wraps raw arc numbers and bytes in their ASN.1 types before storing them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EncryptedContentInfo(int[] contentType_, AlgorithmIdentifier contentEncryptionAlgorithm_, byte[] encryptedContent_)
		{
			this.contentType = new Asn1ObjectIdentifier(contentType_);
			this.contentEncryptionAlgorithm = contentEncryptionAlgorithm_;
			this.encryptedContent = new Asn1OctetString(encryptedContent_);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EncryptedContentInfo(int[] contentType_, AlgorithmIdentifier contentEncryptionAlgorithm_)
		{
			this.contentType = new Asn1ObjectIdentifier(contentType_);
			this.contentEncryptionAlgorithm = contentEncryptionAlgorithm_;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  decode(Asn1BerDecodeBuffer buffer, bool explicit_Renamed, int implicitLength)
		{
			// Despite its name, implicit_Renamed is 1 when explicit_Renamed is true, and then the
			// outer SEQUENCE tag is read from the buffer. Otherwise the caller's implicitLength
			// gives the content length.
			int implicit_Renamed = explicit_Renamed?1:0;
			int validationFlag = CMSVersion.ValidationFlag;
			int datalen;
			if (implicit_Renamed != 0)
			{
				datalen = Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
			}
			else
				datalen = implicitLength;
			
			
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, datalen);
			IntHolder elmtLen = new IntHolder();
			
			// Tag class 0, form 0, number 6 is the universal OBJECT IDENTIFIER. It is required, so
			// a mismatch throws with Labels[0].
			if (!context.matchElemTag((short) 0, (short) 0, 6, elmtLen, false))
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}
			contentType = new Asn1ObjectIdentifier();
			contentType.decode(buffer, true, elmtLen.value);
			// Any nonzero CMSVersion.ValidationFlag makes this throw, even after the element
			// decoded successfully.
			if (validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}
			
			
			// Universal constructed tag 16 is a SEQUENCE, which is the form of the algorithm
			// identifier.
			if (!context.matchElemTag((short) 0, (short) 32, 16, elmtLen, false))
			{
				throw new Asn1MissingRequiredException(buffer, Labels[1]);
			}
			contentEncryptionAlgorithm = new AlgorithmIdentifier();
			contentEncryptionAlgorithm.decode(buffer, true, elmtLen.value);
			if (validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(buffer, Labels[1]);
			}
			
			
			// A missing context-specific [0] is not an error, and the field stays null from init.
			// Its implicit tag replaces the OCTET STRING tag, which is why the inner decode passes
			// false.
			if (context.matchElemTag((short) 128, (short) 0, 0, elmtLen, true))
			{
				encryptedContent = new Asn1OctetString();
				encryptedContent.decode(buffer, false, elmtLen.value);
			}
			
			// Leftover data whose tag matches any of the three fields means an element is repeated
			// or out of order. Other trailing tags are left unread.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				
				if (tag.equals((short) 0, (short) 0, 6) || tag.equals((short) 0, (short) 32, 16) || tag.equals((short) 128, (short) 0, 0))
				{
					throw new Asn1SeqOrderException();
				}
			}
			
			// When the outer length was -9999, a closing tag Asn1Tag.azk is matched as well.
			if (implicit_Renamed != 0 && datalen == - 9999)
			{
				Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azk);
			}
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicit_Renamed)
		{
			int implicit_Renamed = explicit_Renamed?1:0;
			int validationFlag = CMSVersion.ValidationFlag;
			int stagcIndex = 0;
			int dataLen;
			// Fields are encoded last to first because each content is written before its tag, so
			// the buffer fills from the end. For example, 16 encrypted bytes return 16, and the
			// [0] tag and length add 2, giving 18.
			if (encryptedContent != null)
			{
				dataLen = encryptedContent.encode(buffer, false);
				dataLen += buffer.encodeTagAndLength((short) 128, (short) 0, 0, dataLen);
				stagcIndex += dataLen;
			}
			
			
			// The remaining two fields are required, and a null one throws with its label.
			if (contentEncryptionAlgorithm == null)
			{
				throw new Asn1MissingRequiredException(Labels[1]);
			}
			dataLen = contentEncryptionAlgorithm.encode(buffer, true);
			stagcIndex += dataLen;
			if (validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(Labels[1]);
			}
			
			
			if (contentType == null)
			{
				throw new Asn1MissingRequiredException(Labels[0]);
			}
			dataLen = contentType.encode(buffer, true);
			stagcIndex += dataLen;
			if (validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(Labels[0]);
			}
			
			
			// stagcIndex sums every element's bytes so the outer SEQUENCE length is correct. The
			// returned count includes that tag when it is written.
			if (implicit_Renamed != 0)
			{
				stagcIndex += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, stagcIndex);
			}
			
			
			return stagcIndex;
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Children print at _level + 1 between the header line and the closing brace, and null
			// fields are skipped.
			indent(_out, _level);
			_out.println(_varName + Labels[3]);
			if (contentType != null)
			{
				contentType.print(_out, Labels[0], _level + 1);
			}
			
			if (contentEncryptionAlgorithm != null)
			{
				contentEncryptionAlgorithm.print(_out, Labels[1], _level + 1);
			}
			
			if (encryptedContent != null)
			{
				encryptedContent.print(_out, Labels[2], _level + 1);
			}
			
			indent(_out, _level);
			_out.println("}");
		}
		
		/// <summary>
		/// Even with an empty body, a call runs the static constructor first, which fills Labels
		/// and sets the key.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void  EnsureInitialized()
		{
		}

		/// <summary>
		/// XORs each char with a key chosen by position modulo 5 from 3, 115, 121, 10 and 78, so
		/// index 7 uses 121. It then interns the result so equal strings share one instance.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 3;
						break;
					case 1:
						key = 115;
						break;
					case 2:
						key = 121;
						break;
					case 3:
						key = 10;
						break;
					default:
						key = 78;
						break;
				}
				chars[i] = (char) (chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// Restores state only through the base constructor, and this class adds no field handling
		/// of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected EncryptedContentInfo(System.Runtime.Serialization.SerializationInfo _info, System.Runtime.Serialization.StreamingContext _context):base(_info, _context)
		{
		}
	}
}
