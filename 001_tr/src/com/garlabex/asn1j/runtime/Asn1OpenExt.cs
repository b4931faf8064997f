/*
 * Collects the unknown extension additions of a type as an ordered list of open types, where a
 * null slot marks an addition that is absent. PER decoding reads a count and one presence bit per
 * slot, then fills or clears each slot in turn and trims the list to the count. On the PER encode
 * side, encodeExtBits writes the presence bits and encode writes the present values as separate
 * steps. The BER, stream, XER, XML and JSON encoders skip null slots. The list and the bit array
 * are excluded from default serialization and written by hand, and equality and hashing go over
 * the slots.
 */
using System;
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1OpenExt : Asn1Type
	{
		/// <summary>
		/// Slot i holds the i-th extension addition, or null when it is absent; every reader casts
		/// entries to Asn1OpenType.
		/// </summary>
		[NonSerialized]
		public java.util.ArrayList value;

		/// <summary>
		/// Scratch presence bits for PER decoding, kept between calls and reallocated only when too
		/// small.
		/// </summary>
		[NonSerialized]
		private bool[] bits;

		private const long serialVersionUID = -920914778083127823L;

		public virtual void decodeComponent(Asn1BerDecodeBuffer bdb)
		{
			Asn1OpenType openType = new Asn1OpenType();
			openType.decode(bdb, false, 0);
			// Each BER call appends one open type, so repeated calls build the list in stream
			// order.
			value.add(openType);
		}

		/// <summary>
		/// Returns null for an absent slot. Example: with value [A] and a present index 2, the new
		/// open type is appended at position 1, not 2, so callers must go in index order to keep
		/// positions matched.
		/// </summary>
		public virtual Asn1OpenType decodeOpenType(Asn1PerDecodeBuffer bdb, bool componentPresent, int index)
		{
			Asn1OpenType openType = null;
			if (componentPresent)
			{
				if (index < value.size())
				{
					// An existing slot's object is reused and decoded into, or a new one is made
					// if the slot held null.
					openType = (Asn1OpenType)value.get(index);
					if (openType == null)
					{
						openType = new Asn1OpenType();
					}
					openType.decode(bdb);
					value.set(index, openType);
				}
				else
				{
					openType = new Asn1OpenType();
					openType.decode(bdb);
					value.add(openType);
				}
			}
			else if (index < value.size())
			{
				value.set(index, null);
			}
			else
			{
				value.add(null);
			}
			return openType;
		}

		private void alignArrayCapacity(int index)
		{
			// Removes entries from index onward; with five entries and index 3, entries 3 and 4
			// go, leaving three.
			while (index < value.size())
			{
				value.remove(index);
			}
		}

		public Asn1OpenExt()
		{
			value = new java.util.ArrayList();
			bits = null;
		}

		public virtual void decodeEventComponent(Asn1BerDecodeBuffer bdb)
		{
			bdb.invokeStartElement("...", -1);
			Asn1OpenType openType = new Asn1OpenType();
			openType.decode(bdb, false, 0);
			value.add(openType);
			bdb.invokeCharacters(openType.toString());
			bdb.invokeEndElement("...", -1);
		}

		public override void decode(Asn1BerDecodeBuffer bdb, bool b, int implicitLength)
		{
			decodeComponent(bdb);
		}

		public override int encode(Asn1BerEncodeBuffer beb, bool b)
		{
			int length = 0;
			// Walks from the last slot to the first, unlike the other encoders, and returns the
			// summed lengths; null slots add nothing.
			for (int i = value.size() - 1; i >= 0; i--)
			{
				Asn1OpenType openType = (Asn1OpenType)value.get(i);
				if (openType != null)
				{
					length += openType.encode(beb, false);
				}
			}
			return length;
		}

		public override void decode(Asn1PerDecodeBuffer bdb)
		{
			int count = bdb.decodeSmallLength();
			// The array may be longer than count from an earlier call; only the first count bits
			// are read here.
			if (bits == null || bits.Length < count)
			{
				bits = new bool[count];
			}
			int i;
			// All presence bits come before any open type in the input, so this loop must finish
			// before the second one starts.
			for (i = 0; i < count; i++)
			{
				bits[i] = bdb.decodeBit("optbit");
			}
			for (i = 0; i < count; i++)
			{
				decodeOpenType(bdb, bits[i], i);
			}
			// i equals count here, so slots left over from an earlier, longer decode are dropped.
			alignArrayCapacity(i);
		}

		public override void encode(Asn1PerEncodeBuffer pe)
		{
			// Writes only present values; the matching presence bits come from encodeExtBits.
			for (int i = 0; i < value.size(); i++)
			{
				Asn1OpenType openType = (Asn1OpenType)value.get(i);
				if (openType != null)
				{
					openType.encode(pe);
				}
			}
		}

		public virtual void encodeExtBits(Asn1PerEncodeBuffer pe)
		{
			// One bit per slot, nulls included, in the same order decode reads them back.
			for (int i = 0; i < value.size(); i++)
			{
				bool present = value.get(i) != null;
				pe.encodeBit(present, "optbit");
			}
		}

		public virtual void setOpenType(Asn1OpenType aot, int index)
		{
			// An index past the end appends, so the entry lands at position size rather than at
			// index.
			if (index < value.size())
			{
				value.set(index, aot);
			}
			else
			{
				value.add(aot);
			}
		}

		public override string toString()
		{
			if (value != null)
			{
				java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(100);
				for (int i = 0; i < value.size(); i++)
				{
					Asn1OpenType openType = (Asn1OpenType)value.get(i);
					string text = (openType != null) ? openType.toString() : "<null>";
					// Grows the buffer ahead of the append when the text plus its separator would
					// reach capacity.
					if (stringBuffer.length() + java.lang.String.instancehelper_length(text) + 2 >= stringBuffer.capacity())
					{
						stringBuffer.ensureCapacity(100);
					}
					if (i != 0)
					{
						stringBuffer.append(", ");
					}
					stringBuffer.append(text);
				}
				return stringBuffer.toString();
			}
			return "<null>";
		}

		public override void encode(Asn1BerOutputStream os, bool explicitTagging)
		{
			for (int i = 0; i < value.size(); i++)
			{
				Asn1OpenType openType = (Asn1OpenType)value.get(i);
				if (openType != null)
				{
					openType.encode(os, false);
				}
			}
		}

		public override void encode(Asn1PerOutputStream os)
		{
			for (int i = 0; i < value.size(); i++)
			{
				Asn1OpenType openType = (Asn1OpenType)value.get(i);
				if (openType != null)
				{
					openType.encode(os);
				}
			}
		}

		public override void encode(Asn1XerEncoder xe)
		{
			for (int i = 0; i < value.size(); i++)
			{
				Asn1OpenType openType = (Asn1OpenType)value.get(i);
				if (openType != null)
				{
					openType.encodeAsExtension(xe);
				}
			}
		}

		public virtual void encode(Asn1XmlEncoder xe)
		{
			for (int i = 0; i < value.size(); i++)
			{
				Asn1OpenType openType = (Asn1OpenType)value.get(i);
				if (openType != null)
				{
					openType.encodeAsExtension(xe);
				}
			}
		}

		private void writeObject(java.io.ObjectOutputStream os)
		{
			os.defaultWriteObject();
			// This short is read back by readObject but its value is not used.
			os.writeShort(1);
			os.writeObject(value);
			os.writeObject(bits);
		}

		private void readObject(java.io.ObjectInputStream os)
		{
			os.defaultReadObject();
			os.readShort();
			// Fields are read in the same order writeObject wrote them, which the two methods must
			// keep in step.
			value = (java.util.ArrayList)os.readObject();
			bits = (bool[])os.readObject();
		}

		public virtual void decodeExtension(Asn1JsonDecodeBuffer bdb, string name)
		{
			Asn1OpenType openType = new Asn1OpenType();
			openType.decodeExtension(bdb, name);
			value.add(openType);
		}

		public virtual void encode(Asn1JsonOutputStream os)
		{
			bool first = true;
			for (int i = 0; i < value.size(); i++)
			{
				Asn1OpenType openType = (Asn1OpenType)value.get(i);
				if (openType != null)
				{
					// The separator and indent go before every present entry except the first, so
					// skipped nulls leave no stray separators.
					if (!first)
					{
						os.write(44);
						os.indent();
					}
					first = false;
					openType.encodeAsExtension(os);
				}
			}
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj is Asn1OpenExt)
			{
				Asn1OpenExt other = (Asn1OpenExt)obj;
				int count = other.value.size();
				if (count != value.size())
				{
					return false;
				}
				for (int i = 0; i < count; i++)
				{
					object mine = value.get(i);
					object theirs = other.value.get(i);
					// A null slot matches only a null slot; any other entry compares with its own
					// equals.
					if (mine == null ? theirs != null : !java.lang.Object.instancehelper_equals(mine, theirs))
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

		public override int hashCode()
		{
			if (value == null)
			{
				return 1;
			}
			// Starts at 1 and adds each entry's hash, with nulls adding nothing; for hashes 5 and
			// 7 the result is 13 in either order.
			int hash = 1;
			for (int i = 0; i < value.size(); i++)
			{
				object item = value.get(i);
				if (item != null)
				{
					hash += java.lang.Object.instancehelper_hashCode(item);
				}
			}
			return hash;
		}

		protected Asn1OpenExt(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
