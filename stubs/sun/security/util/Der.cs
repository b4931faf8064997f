// Stand-in for sun.security.util's DER classes (DerValue, DerInputStream, DerOutputStream, ObjectIdentifier), over BouncyCastle's ASN.1.
using System;

namespace sun.security.util
{
	public sealed class ObjectIdentifier : java.lang.Object
	{
		internal readonly Org.BouncyCastle.Asn1.DerObjectIdentifier oid;

		internal ObjectIdentifier(Org.BouncyCastle.Asn1.DerObjectIdentifier oid) { this.oid = oid; }

		public ObjectIdentifier(string oid) : this(new Org.BouncyCastle.Asn1.DerObjectIdentifier(oid)) { }

		public static ObjectIdentifier newInternal(int[] values)
		{
			return new ObjectIdentifier(string.Join(".", Array.ConvertAll(values, v => v.ToString(System.Globalization.CultureInfo.InvariantCulture))));
		}

		public static ObjectIdentifier of(string oid) { return new ObjectIdentifier(oid); }

		public override string toString() { return oid.Id; }
		public override bool equals(object o) { return o is ObjectIdentifier i && i.oid.Equals(oid); }
		public override int hashCode() { return oid.GetHashCode(); }
	}

	/// <summary>One DER value: its tag, its content as a stream (data) and its encoding.</summary>
	public class DerValue : java.lang.Object
	{
		public const byte tag_Integer = 0x02;
		public const byte tag_BitString = 0x03;
		public const byte tag_OctetString = 0x04;
		public const byte tag_Null = 0x05;
		public const byte tag_ObjectId = 0x06;
		public const byte tag_Sequence = 0x30;
		public const byte tag_Set = 0x31;

		public byte tag;
		public DerInputStream data;
		private readonly byte[] content;

		public DerValue(byte tag, byte[] value)
		{
			this.tag = tag;
			content = (byte[])value.Clone();
			data = new DerInputStream(content);
		}

		/// <summary>Parses one DER value from its encoding.</summary>
		public DerValue(byte[] encoding) : this(encoding, 0) { }

		internal DerValue(byte[] buf, int offset)
		{
			tag = buf[offset];
			int pos = offset + 1;
			int len = DerInputStream.readLength(buf, ref pos);
			content = new byte[len];
			Array.Copy(buf, pos, content, 0, len);
			data = new DerInputStream(content);
		}

		internal int encodedLength() { return toByteArray().Length; }

		public virtual byte[] getDataBytes() { return (byte[])content.Clone(); }

		public virtual byte getTag() { return tag; }

		public virtual java.math.BigInteger getBigInteger()
		{
			if (tag != tag_Integer) throw new java.io.IOException("DerValue.getBigInteger, not an int " + tag);
			return new java.math.BigInteger(content);
		}

		public virtual int getInteger() { return getBigInteger().intValue(); }

		public virtual byte[] getOctetString()
		{
			if (tag != tag_OctetString) throw new java.io.IOException("DerValue.getOctetString, not an Octet String: " + tag);
			return (byte[])content.Clone();
		}

		public virtual ObjectIdentifier getOID()
		{
			if (tag != tag_ObjectId) throw new java.io.IOException("DerValue.getOID, not an OID " + tag);
			return new ObjectIdentifier((Org.BouncyCastle.Asn1.DerObjectIdentifier)Org.BouncyCastle.Asn1.Asn1Object.FromByteArray(toByteArray()));
		}

		public virtual byte[] toByteArray()
		{
			var o = new DerOutputStream();
			o.write(tag, content);
			return o.toByteArray();
		}

		public virtual void encode(DerOutputStream @out) { @out.write(toByteArray()); }

		public override bool equals(object o) { return o is DerValue v && Org.BouncyCastle.Utilities.Arrays.AreEqual(v.toByteArray(), toByteArray()); }
		public override int hashCode() { return Org.BouncyCastle.Utilities.Arrays.GetHashCode(toByteArray()); }
	}

	/// <summary>Reads DER values one after the other from a content buffer.</summary>
	public class DerInputStream : java.lang.Object
	{
		private readonly byte[] buf;
		private int pos;

		public DerInputStream(byte[] data) { buf = data; pos = 0; }

		internal static int readLength(byte[] b, ref int pos)
		{
			int len = b[pos++] & 0xFF;
			if (len < 0x80) return len;
			int n = len & 0x7F;
			if (n == 0 || n > 4) throw new java.io.IOException("Unsupported DER length");
			len = 0;
			for (int i = 0; i < n; i++) len = (len << 8) | (b[pos++] & 0xFF);
			return len;
		}

		public virtual int available() { return buf.Length - pos; }

		public virtual DerValue getDerValue()
		{
			if (available() <= 0) throw new java.io.IOException("No more data");
			var v = new DerValue(buf, pos);
			pos += v.encodedLength();
			return v;
		}

		/// <summary>The elements of the next SEQUENCE.</summary>
		public virtual DerValue[] getSequence(int startLen)
		{
			DerValue s = getDerValue();
			if (s.tag != DerValue.tag_Sequence) throw new java.io.IOException("Sequence tag error");
			return s.data.all();
		}

		/// <summary>The elements of the next SET.</summary>
		public virtual DerValue[] getSet(int startLen)
		{
			DerValue s = getDerValue();
			if (s.tag != DerValue.tag_Set) throw new java.io.IOException("Set tag error");
			return s.data.all();
		}

		internal DerValue[] all()
		{
			var list = new System.Collections.Generic.List<DerValue>();
			while (available() > 0) list.Add(getDerValue());
			return list.ToArray();
		}

		public virtual java.math.BigInteger getBigInteger() { return getDerValue().getBigInteger(); }
		public virtual int getInteger() { return getDerValue().getInteger(); }
		public virtual byte[] getOctetString() { return getDerValue().getOctetString(); }
		public virtual ObjectIdentifier getOID() { return getDerValue().getOID(); }
	}

	/// <summary>Builds DER encodings: tagged values, integers, octet strings, OIDs and nested streams.</summary>
	public class DerOutputStream : java.io.ByteArrayOutputStream
	{
		public DerOutputStream() { }

		public DerOutputStream(int size) : base(size) { }

		private void putLength(int len)
		{
			if (len < 0x80) { base.write(len); return; }
			int n = len > 0xFFFFFF ? 4 : len > 0xFFFF ? 3 : len > 0xFF ? 2 : 1;
			base.write(0x80 | n);
			for (int i = n - 1; i >= 0; i--) base.write((len >> (8 * i)) & 0xFF);
		}

		/// <summary>tag, length, the bytes.</summary>
		public virtual void write(byte tag, byte[] buf)
		{
			base.write(tag & 0xFF);
			putLength(buf.Length);
			base.write(buf, 0, buf.Length);
		}

		/// <summary>tag, length, what the other stream holds.</summary>
		public virtual void write(byte tag, DerOutputStream @out)
		{
			write(tag, @out.toByteArray());
		}

		public virtual void putInteger(java.math.BigInteger i) { write(DerValue.tag_Integer, i.toByteArray()); }
		public virtual void putInteger(int i) { putInteger(java.math.BigInteger.valueOf(i)); }
		public virtual void putInteger(BigInt i) { write(DerValue.tag_Integer, i.toByteArray()); }
		public virtual void putOctetString(byte[] octets) { write(DerValue.tag_OctetString, octets); }
		public virtual void putNull() { base.write(DerValue.tag_Null); base.write(0); }
		public virtual void putOID(ObjectIdentifier oid) { byte[] e = oid.oid.GetEncoded(); base.write(e, 0, e.Length); }
		public virtual void putDerValue(DerValue v) { byte[] e = v.toByteArray(); base.write(e, 0, e.Length); }

		public virtual void putSequence(DerValue[] seq)
		{
			var body = new DerOutputStream();
			foreach (var v in seq) body.putDerValue(v);
			write(DerValue.tag_Sequence, body);
		}
	}
}
