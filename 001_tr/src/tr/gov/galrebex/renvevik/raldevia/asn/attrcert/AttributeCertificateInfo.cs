/*
 * Holds the nine components of an ASN.1 SEQUENCE and converts them to and from BER through the
 * asn1j runtime. decode reads the components in order from a decode buffer. It throws when a
 * required component is absent, or when a leftover element carries a tag that belongs earlier in
 * the sequence. encode writes the components in reverse and then the outer tag and length, and
 * print dumps them as an indented tree. init clears every field and decode calls it first, so one
 * instance can be reused. The static constructor builds the name table used by the exceptions and
 * print, then hands a byte table to the runtime.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	[Serializable]
	public class AttributeCertificateInfo : com.garlabex.asn1j.runtime.Asn1Type
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ClassInitializer()
		{
		}
		/// <summary>
		/// Runs init, so every component stays null until it is assigned or decoded.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttributeCertificateInfo()
		{
			this.init();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
			{
				"com.garlabex.asn1j.runtime.Asn1Exception",
				"java.io.IOException"
			})]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is true, matchTag consumes the outer tag and returns the content
			// length. Otherwise the caller has already read the tag and passes the length in.
			int _length = @explicit ? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;
			// Clears earlier values first. Without it, a field left over from a previous decode
			// would pass the required-field checks below even when the input lacks that field.
			this.init();
			// The context bounds reading to _length bytes. matchElemTag compares the next tag
			// against the expected one and, on a match, stores that element's length in
			// _lenHolder. expired reports when the bounded bytes are used up.
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext _context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, _length);
			com.garlabex.asn1j.runtime.IntHolder _lenHolder = new com.garlabex.asn1j.runtime.IntHolder();
			// The arguments are class, form and number: universal (0), primitive (0), number 2,
			// which is the BER INTEGER tag. A mismatch leaves version null, so the check below
			// throws.
			if (_context.matchElemTag(0, 0, 2, _lenHolder, false))
			{
				this.version = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertVersion();
				this.version.decode(buffer, true, _lenHolder.value);
			}
			if (this.version == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[2]);
			}
			// Universal (0), constructed (32), number 16 is the BER SEQUENCE tag. The signature,
			// validity period, attributes and extensions checks use the same tag, so those
			// components are told apart only by their position.
			if (_context.matchElemTag(0, 32, 16, _lenHolder, false))
			{
				this.holder = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Holder();
				this.holder.decode(buffer, true, _lenHolder.value);
			}
			if (this.holder == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[6]);
			}
			// This step only peeks at the tag instead of matching it. It accepts either a
			// universal SEQUENCE or a context-specific (128) constructed tag number 0, and the
			// issuer's own decode then reads that tag.
			if (!_context.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag tmpTag = buffer.peekTag();
				if (tmpTag.equals(0, 32, 16) || tmpTag.equals(128, 32, 0))
				{
					this.issuer = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertIssuer();
					this.issuer.decode(buffer, true, _lenHolder.value);
				}
			}
			if (this.issuer == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[1]);
			}
			if (_context.matchElemTag(0, 32, 16, _lenHolder, false))
			{
				this.signature = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				this.signature.decode(buffer, true, _lenHolder.value);
			}
			if (this.signature == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[4]);
			}
			// serialNumber has the same INTEGER tag as version and is recognised only because it
			// comes after signature.
			if (_context.matchElemTag(0, 0, 2, _lenHolder, false))
			{
				this.serialNumber = new com.garlabex.asn1j.runtime.Asn1BigInteger();
				this.serialNumber.decode(buffer, true, _lenHolder.value);
			}
			if (this.serialNumber == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[5]);
			}
			if (_context.matchElemTag(0, 32, 16, _lenHolder, false))
			{
				this.attrCertValidityPeriod = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertValidityPeriod();
				this.attrCertValidityPeriod.decode(buffer, true, _lenHolder.value);
			}
			if (this.attrCertValidityPeriod == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[3]);
			}
			if (_context.matchElemTag(0, 32, 16, _lenHolder, false))
			{
				this.attributes = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SeqOfAttribute();
				this.attributes.decode(buffer, true, _lenHolder.value);
			}
			if (this.attributes == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[0]);
			}
			// issuerUniqueID (BIT STRING, number 3) and extensions are optional: when their tag
			// does not match they stay null and no exception is raised.
			if (_context.matchElemTag(0, 0, 3, _lenHolder, false))
			{
				this.issuerUniqueID = new com.garlabex.asn1j.runtime.Asn1BitString();
				this.issuerUniqueID.decode(buffer, true, _lenHolder.value);
			}
			if (_context.matchElemTag(0, 32, 16, _lenHolder, false))
			{
				this.extensions = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions();
				this.extensions.decode(buffer, true, _lenHolder.value);
			}
			// If bytes remain and the next tag is INTEGER, SEQUENCE or BIT STRING, an element of a
			// known kind sits after the last position the sequence allows, so
			// Asn1SeqOrderException is thrown. Any other trailing tag passes without error.
			if (!_context.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag tmpTag = buffer.peekTag();
				if (tmpTag.equals(0, 0, 2) || tmpTag.equals(0, 32, 16) || tmpTag.equals(0, 0, 3))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
			{
				"com.garlabex.asn1j.runtime.Asn1Exception"
			})]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Components are encoded last to first and the tag and length after the content. Since
			// BER puts the tag ahead of the content, the buffer must fill from its end toward its
			// front.
			int _enclen = 0;
			if (this.extensions != null)
			{
				int _tmpLength = this.extensions.encode(buffer, true);
				_enclen += _tmpLength;
			}
			if (this.issuerUniqueID != null)
			{
				int _tmpLength = this.issuerUniqueID.encode(buffer, true);
				_enclen += _tmpLength;
			}
			// Each required check throws with the same Strings index that decode uses. These
			// checks run as encoding proceeds, so optional components may already be in the buffer
			// when a missing required one stops the encode.
			if (this.attributes == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[0]);
			}
			_enclen += this.attributes.encode(buffer, true);
			if (this.attrCertValidityPeriod == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[3]);
			}
			_enclen += this.attrCertValidityPeriod.encode(buffer, true);
			if (this.serialNumber == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[5]);
			}
			_enclen += this.serialNumber.encode(buffer, true);
			if (this.signature == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[4]);
			}
			_enclen += this.signature.encode(buffer, true);
			if (this.issuer == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[1]);
			}
			_enclen += this.issuer.encode(buffer, true);
			if (this.holder == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[6]);
			}
			_enclen += this.holder.encode(buffer, true);
			if (this.version == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[2]);
			}
			_enclen += this.version.encode(buffer, true);
			// Only when explicit is true is the outer tag and length added, sized from _enclen,
			// the content bytes counted so far. The returned total then includes those header
			// bytes as well.
			if (@explicit)
			{
				_enclen += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, _enclen);
			}
			return _enclen;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Prints the caller's name plus Strings[7] at the current level, and each non-null
			// component one level deeper under its Strings name. Null components are skipped.
			this.indent(_out, _level);
			_out.println(_varName + Strings[7]);
			if (this.version != null)
			{
				this.version.print(_out, Strings[2], _level + 1);
			}
			if (this.holder != null)
			{
				this.holder.print(_out, Strings[6], _level + 1);
			}
			if (this.issuer != null)
			{
				this.issuer.print(_out, Strings[1], _level + 1);
			}
			if (this.signature != null)
			{
				this.signature.print(_out, Strings[4], _level + 1);
			}
			if (this.serialNumber != null)
			{
				this.serialNumber.print(_out, Strings[5], _level + 1);
			}
			if (this.attrCertValidityPeriod != null)
			{
				this.attrCertValidityPeriod.print(_out, Strings[3], _level + 1);
			}
			if (this.attributes != null)
			{
				this.attributes.print(_out, Strings[0], _level + 1);
			}
			if (this.issuerUniqueID != null)
			{
				this.issuerUniqueID.print(_out, Strings[8], _level + 1);
			}
			if (this.extensions != null)
			{
				this.extensions.print(_out, Strings[9], _level + 1);
			}
			// The closing brace goes back at the starting level, matching the opening line.
			this.indent(_out, _level);
			_out.println("}");
		}
		
		/// <summary>
		/// Sets all nine components to null. decode and the default constructor depend on this to
		/// start from an empty state.
		/// </summary>
		public virtual void init()
		{
			this.version = null;
			this.holder = null;
			this.issuer = null;
			this.signature = null;
			this.serialNumber = null;
			this.attrCertValidityPeriod = null;
			this.attributes = null;
			this.issuerUniqueID = null;
			this.extensions = null;
		}
		
		/// <summary>
		/// Stores the given references as they are, with no null checks; a null required component
		/// only surfaces as an exception in encode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttributeCertificateInfo(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertVersion version_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Holder holder_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertIssuer issuer_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signature_, com.garlabex.asn1j.runtime.Asn1BigInteger serialNumber_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertValidityPeriod attrCertValidityPeriod_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SeqOfAttribute attributes_, com.garlabex.asn1j.runtime.Asn1BitString issuerUniqueID_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions_)
		{
			this.version = version_;
			this.holder = holder_;
			this.issuer = issuer_;
			this.signature = signature_;
			this.serialNumber = serialNumber_;
			this.attrCertValidityPeriod = attrCertValidityPeriod_;
			this.attributes = attributes_;
			this.issuerUniqueID = issuerUniqueID_;
			this.extensions = extensions_;
		}

		
		/// <summary>
		/// Leaves issuerUniqueID and extensions null, so encode omits them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttributeCertificateInfo(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertVersion version_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Holder holder_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertIssuer issuer_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signature_, com.garlabex.asn1j.runtime.Asn1BigInteger serialNumber_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertValidityPeriod attrCertValidityPeriod_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SeqOfAttribute attributes_)
		{
			this.version = version_;
			this.holder = holder_;
			this.issuer = issuer_;
			this.signature = signature_;
			this.serialNumber = serialNumber_;
			this.attrCertValidityPeriod = attrCertValidityPeriod_;
			this.attributes = attributes_;
		}
		
		/// <summary>
		/// Wraps the numeric version in a new AttCertVersion; everything else is stored as given.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttributeCertificateInfo(long version_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Holder holder_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertIssuer issuer_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signature_, com.garlabex.asn1j.runtime.Asn1BigInteger serialNumber_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertValidityPeriod attrCertValidityPeriod_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SeqOfAttribute attributes_, com.garlabex.asn1j.runtime.Asn1BitString issuerUniqueID_, tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions_)
		{
			this.version = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertVersion(version_);
			this.holder = holder_;
			this.issuer = issuer_;
			this.signature = signature_;
			this.serialNumber = serialNumber_;
			this.attrCertValidityPeriod = attrCertValidityPeriod_;
			this.attributes = attributes_;
			this.issuerUniqueID = issuerUniqueID_;
			this.extensions = extensions_;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttributeCertificateInfo(long version_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Holder holder_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertIssuer issuer_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signature_, com.garlabex.asn1j.runtime.Asn1BigInteger serialNumber_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertValidityPeriod attrCertValidityPeriod_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SeqOfAttribute attributes_)
		{
			this.version = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttCertVersion(version_);
			this.holder = holder_;
			this.issuer = issuer_;
			this.signature = signature_;
			this.serialNumber = serialNumber_;
			this.attrCertValidityPeriod = attrCertValidityPeriod_;
			this.attributes = attributes_;
		}
		
		/// <summary>
		/// Ten names, filled in by the static constructor. decode, encode and print share the same
		/// index per component, for example index 2 for version and index 6 for holder.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static readonly string[] Strings;
		
		/// <summary>
		/// The components are public and can be set directly. version through attributes are
		/// required by encode and decode, while issuerUniqueID and extensions may stay null.
		/// </summary>
		public AttCertVersion version;
		
		public Holder holder;
		
		public AttCertIssuer issuer;
		
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signature;
		
		public com.garlabex.asn1j.runtime.Asn1BigInteger serialNumber;
		
		public AttCertValidityPeriod attrCertValidityPeriod;
		
		public _SeqOfAttribute attributes;
		
		public com.garlabex.asn1j.runtime.Asn1BitString issuerUniqueID;
		
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions extensions;
		
		private const long serialVersionUID = 55L;
		
		/// <summary>
		/// Fills Strings before calling setKey, so the name table is complete before the runtime
		/// receives the byte table.
		/// </summary>
		static AttributeCertificateInfo()
		{
			string[] _strings = new string[10];
			_strings[0] = Unscramble(" _aFB#^aQX");
			_strings[1] = Unscramble("(XfAN3");
			_strings[2] = Unscramble("7NgGB.E");
			_strings[3] = Unscramble(" _aFh$YabJ-Bq]_8{pFB.O");
			_strings[4] = Unscramble("2BrZJ5^gQ");
			_strings[5] = Unscramble("2Ng]J-e`YI$Y");
			_strings[6] = Unscramble(")DyPN3");
			_strings[7] = Unscramble("aP");
			_strings[8] = Unscramble("(XfAN3~{]Z4N\\p");
			_strings[9] = Unscramble("$SaQE2BzZX");
			AttributeCertificateInfo.Strings = _strings;
			com.garlabex.asn1j.runtime.Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}
		
		/// <summary>
		/// XORs each character with ScrambleKey(i % 5), so the key repeats every five characters.
		/// For example, character 7 uses 7 % 5 = 2, which gives 21. The result is interned, so
		/// equal results share one string instance.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ ScrambleKey(i % 5));
			}
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// Callers pass i % 5, so only positions 0 through 4 arrive here. Positions 0 to 3 have
		/// their own cases, and position 4 falls through to the default.
		/// </summary>
		private static int ScrambleKey(int position)
		{
			switch (position)
			{
			case 0:
				return 65;
			case 1:
				return 43;
			case 2:
				return 21;
			case 3:
				return 52;
			default:
				return 43;
			}
		}
		
		/// <summary>
		/// Used by .NET serialization; it passes info and context to the base constructor and
		/// restores no components itself.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected AttributeCertificateInfo(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
