// Stand-in for the ASN.1 runtime's Asn1Tag (missing core of com.garlabex.asn1j.runtime): a BER tag (class, form, number).
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1Tag : java.lang.Object, java.io.Serializable.__Interface
	{
		// Tag classes and forms as they sit in the leading identifier octet.
		public const short UNIV = 0;
		public const short APPL = 64;
		public const short CTXT = 128;
		public const short PRIV = 192;
		public const short PRIM = 0;
		public const short CONS = 32;

		// Universal tag numbers the callers name.
		public const int INTEGER = 2;
		public const int OID = 6;

		// End-of-contents marker (universal 0, primitive) under every spelling the generated code uses.
		public static readonly Asn1Tag azk = new Asn1Tag(UNIV, PRIM, 0);
		public static readonly Asn1Tag EOC = azk;
		public static readonly Asn1Tag _EOC = azk;
		public static readonly Asn1Tag UNI_EOC = azk;
		public static readonly Asn1Tag Asn1_EOC_TAG = azk;
		public static readonly Asn1Tag EndOfContents = azk;

		// Universal SEQUENCE (16, constructed) under every spelling the generated code uses.
		public static readonly Asn1Tag azl = new Asn1Tag(UNIV, CONS, 16);
		public static readonly Asn1Tag SEQUENCE = azl;
		public static readonly Asn1Tag SEQ = azl;
		public static readonly Asn1Tag UNI_SEQ = azl;
		public static readonly Asn1Tag Sequence = azl;
		public static readonly Asn1Tag ASN1_TAG_SEQU = azl;
		public static readonly Asn1Tag SEQUENCE_CONSTR = azl;
		public static readonly Asn1Tag UNIVERSAL_CONSTRUCTED_SEQUENCE = azl;
		public static readonly Asn1Tag CONTEXT__CONS__1 = azl;
		public static readonly Asn1Tag UNI_SEQUENCE = azl;
		public static readonly Asn1Tag UNIVERSAL_SEQUENCE = azl;
		public static readonly Asn1Tag UNIVERSAL_SEQUENCE_OF = azl;
		public static readonly Asn1Tag UNIVERSAL_SEQUENCEOF = azl;
		public static readonly Asn1Tag EXPL_UNIV_SEQUENCE = azl;
		public static readonly Asn1Tag C_CONS = azl;
		public static readonly Asn1Tag CONSTRUCTED = azl;
		public static readonly Asn1Tag CONSTRUCTED_SEQUENCE = azl;
		public static readonly Asn1Tag CONSTRUCTED_CONTEXT_0 = azl;
		public static readonly Asn1Tag PRIM_SEQ = azl;
		public static readonly Asn1Tag UNI_0_CLASS_16_SEQUENCE_TAG = azl;
		public static readonly Asn1Tag UNI_CONSTRUCT_SEQ_OR_SET = azl;
		public static readonly Asn1Tag Asn1_SEQUENCE_TAG = azl;

		// Universal SET (17, constructed).
		public static readonly Asn1Tag azm = new Asn1Tag(UNIV, CONS, 17);
		public static readonly Asn1Tag SET = azm;

		public short mClass;
		public short mForm;
		public int mIDCode;

		public Asn1Tag()
		{
		}

		public Asn1Tag(short tagClass, short tagForm, int idCode)
		{
			mClass = tagClass;
			mForm = tagForm;
			mIDCode = idCode;
		}

		public Asn1Tag(Asn1Tag tag) : this(tag.mClass, tag.mForm, tag.mIDCode)
		{
		}

		[IKVM.Attributes.HideFromJava]
		protected Asn1Tag(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public virtual bool equals(short tagClass, short tagForm, int idCode)
		{
			return mClass == tagClass && mForm == tagForm && mIDCode == idCode;
		}

		public virtual bool equals(Asn1Tag tag)
		{
			return tag != null && equals(tag.mClass, tag.mForm, tag.mIDCode);
		}

		public override bool equals(object obj)
		{
			return obj is Asn1Tag && equals((Asn1Tag)obj);
		}

		public override int hashCode()
		{
			return (mClass | mForm) ^ (mIDCode << 8);
		}

		public virtual bool isConstructed()
		{
			return mForm == CONS;
		}

		public virtual bool isEOC()
		{
			return mClass == UNIV && mForm == PRIM && mIDCode == 0;
		}

		public override string toString()
		{
			string cls;
			switch (mClass)
			{
				case UNIV: cls = "UNIVERSAL"; break;
				case APPL: cls = "APPLICATION"; break;
				case CTXT: cls = "CONTEXT"; break;
				default: cls = "PRIVATE"; break;
			}
			return "[" + cls + " " + mIDCode + "]" + (isConstructed() ? " CONSTRUCTED" : "");
		}
	}
}
