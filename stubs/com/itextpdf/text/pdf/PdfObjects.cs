// Stand-in for iText 5's com.itextpdf.text.pdf object model (PdfObject, PdfName constants, PdfDictionary, PdfArray, PdfString, PdfStream, PRStream), over iTextSharp.LGPLv2.Core.
using N = iTextSharp.text.pdf;

namespace com.itextpdf.text.pdf
{
	public class PdfObject : java.lang.Object
	{
		internal N.PdfObject native;

		internal PdfObject(N.PdfObject aNative)
		{
			this.native = aNative;
		}

		internal N.PdfObject Native { get { return this.native; } }

		/// <summary>The adapter of an iTextSharp object, of the matching kind (indirect references are followed).</summary>
		internal static PdfObject Wrap(N.PdfObject o)
		{
			if (o == null) return null;
			if (o is N.PrIndirectReference) o = N.PdfReader.GetPdfObject(o);
			if (o == null) return null;
			if (o is N.PrStream) return new PRStream((N.PrStream)o);
			if (o is N.PdfStream) return new PdfStream((N.PdfStream)o);
			if (o is N.PdfDictionary) return new PdfDictionary((N.PdfDictionary)o);
			if (o is N.PdfArray) return new PdfArray((N.PdfArray)o);
			if (o is N.PdfName) return new PdfName((N.PdfName)o);
			if (o is N.PdfString) return new PdfString((N.PdfString)o);
			return new PdfObject(o);
		}

		public override bool equals(object o)
		{
			PdfObject other = o as PdfObject;
			return other != null && object.Equals(this.native, other.native);
		}

		public override int hashCode()
		{
			return this.native == null ? 0 : this.native.GetHashCode();
		}

		public override string toString()
		{
			return this.native == null ? "null" : this.native.ToString();
		}
	}

	public partial class PdfName : PdfObject
	{
		public static readonly PdfName SUBFILTER = new PdfName(N.PdfName.Subfilter);
		public static readonly PdfName CONTENTS = new PdfName(N.PdfName.Contents);
		public static readonly PdfName FILTER = new PdfName(N.PdfName.Filter);
		public static readonly PdfName ADOBE_PPKLITE = new PdfName(N.PdfName.AdobePpklite);
		public static readonly PdfName ETSI_CADES_DETACHED = new PdfName(N.PdfName.EtsiCadesDetached);
		public static readonly PdfName ETSI_RFC3161 = new PdfName("ETSI.RFC3161");
		/// <summary>ByteRange.</summary>
		public static readonly PdfName ghy = new PdfName(N.PdfName.Byterange);
		/// <summary>OCSPs (of a DSS).</summary>
		public static readonly PdfName gwn = new PdfName("OCSPs");
		/// <summary>Certs (of a DSS).</summary>
		public static readonly PdfName gir = new PdfName("Certs");
		/// <summary>CRLs (of a DSS).</summary>
		public static readonly PdfName gko = new PdfName("CRLs");
		internal static readonly PdfName DSS = new PdfName("DSS");

		public PdfName(string aName) : base(new N.PdfName(aName))
		{
		}

		internal PdfName(N.PdfName aNative) : base(aNative)
		{
		}

		internal N.PdfName NativeName { get { return (N.PdfName)this.native; } }

		public virtual int compareTo(PdfName aName)
		{
			return this.NativeName.CompareTo(aName.NativeName);
		}
	}

	public class PdfString : PdfObject
	{
		public PdfString(byte[] aBytes) : base(new N.PdfString(aBytes))
		{
		}

		internal PdfString(N.PdfString aNative) : base(aNative)
		{
		}

		public virtual byte[] getOriginalBytes()
		{
			return ((N.PdfString)this.native).GetOriginalBytes();
		}
	}

	public class PdfDictionary : PdfObject
	{
		public PdfDictionary() : base(new N.PdfDictionary())
		{
		}

		internal PdfDictionary(N.PdfDictionary aNative) : base(aNative)
		{
		}

		internal N.PdfDictionary NativeDictionary { get { return (N.PdfDictionary)this.native; } }

		public virtual PdfObject get(PdfName aKey)
		{
			return Wrap(this.NativeDictionary.Get(aKey.NativeName));
		}

		public virtual PdfArray getAsArray(PdfName aKey)
		{
			return this.get(aKey) as PdfArray;
		}

		public virtual PdfDictionary getAsDict(PdfName aKey)
		{
			return this.get(aKey) as PdfDictionary;
		}

		public virtual PdfName getAsName(PdfName aKey)
		{
			return this.get(aKey) as PdfName;
		}

		public virtual PdfString getAsString(PdfName aKey)
		{
			return this.get(aKey) as PdfString;
		}

		public virtual void put(PdfName aKey, PdfObject aValue)
		{
			this.NativeDictionary.Put(aKey.NativeName, aValue == null ? null : aValue.native);
		}
	}

	public class PdfStream : PdfDictionary
	{
		internal PdfStream(N.PdfStream aNative) : base(aNative)
		{
		}
	}

	public class PRStream : PdfStream
	{
		internal PRStream(N.PrStream aNative) : base(aNative)
		{
		}
	}

	public class PdfArray : PdfObject
	{
		public PdfArray() : base(new N.PdfArray())
		{
		}

		internal PdfArray(N.PdfArray aNative) : base(aNative)
		{
		}

		internal N.PdfArray NativeArray { get { return (N.PdfArray)this.native; } }

		public virtual int size()
		{
			return this.NativeArray.Size;
		}

		public virtual PdfObject getPdfObject(int aIndex)
		{
			return Wrap(this.NativeArray[aIndex]);
		}

		public virtual PdfStream getAsStream(int aIndex)
		{
			return this.getPdfObject(aIndex) as PdfStream;
		}

		/// <summary>The numbers of the array (such as a ByteRange) as longs.</summary>
		public virtual long[] asLongArray()
		{
			long[] result = new long[this.size()];
			for (int i = 0; i < result.Length; i++)
			{
				N.PdfNumber n = N.PdfReader.GetPdfObject(this.NativeArray[i]) as N.PdfNumber;
				result[i] = n == null ? 0L : (long)n.DoubleValue;
			}
			return result;
		}
	}
}
