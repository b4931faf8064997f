/*
 * Holds a list of ASN.1 integers and converts it to and from BER, using the tag Asn1Tag.azl for
 * the whole list. decode reads integers until the content length is used up, then replaces the
 * array. encode walks the array from last to first and adds the outer tag and length afterwards,
 * so the buffer is written back to front and the elements still come out in order. equals and
 * hashCode compare the elements position by position.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class NoticeReference_noticeNumbers : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Null after the no-argument constructor until decode or a caller sets it.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1Integer[] elements;

		public override int getLength()
		{
			// Returns the element count, not a byte length, so elements must be set before
			// calling.
			return this.elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Folds with a multiplier of 31 and skips null slots, so one element hashing to 5
			// gives 31*1+5 = 36, and [null, x] hashes like [x].
			int hash = 1;
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					if (this.elements[i] != null)
					{
						hash = 31 * hash + this.elements[i].hashCode();
					}
				}
			}
			return hash;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NoticeReference_noticeNumbers()
		{
			this.elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag consumes the outer tag and returns the content length;
			// otherwise the caller has already read the tag and passes that length in.
			int length = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
				: implicitLength;
			java.util.LinkedList list = new java.util.LinkedList();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			// The context expires once length bytes are consumed, so empty contents give a
			// zero-length array; each integer carries its own tag, hence true.
			while (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Integer element = new global::com.garlabex.asn1j.runtime.Asn1Integer();
				element.decode(buffer, true, 0);
				list.add(element);
			}
			this.elements = new global::com.garlabex.asn1j.runtime.Asn1Integer[list.size()];
			list.toArray(this.elements);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			// Each integer is written with its own tag, and length sums the bytes written; every
			// slot must hold an element.
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				length += this.elements[i].encode(buffer, true);
			}
			if (@explicit)
			{
				// The outer tag and length wrap only the summed content length and are added to
				// the total.
				length += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					// Labels each element as the variable name plus its index, such as "x[0]".
					string name = new java.lang.StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, name, _level);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NoticeReference_noticeNumbers(int numRecords)
		{
			// Creates numRecords empty slots, which must be filled before encode or getLength use
			// them.
			this.elements = new global::com.garlabex.asn1j.runtime.Asn1Integer[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NoticeReference_noticeNumbers(global::com.garlabex.asn1j.runtime.Asn1Integer[] elements_)
		{
			// Keeps the caller's array itself, so later changes to it show here.
			this.elements = elements_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HideFromJava]
		protected NoticeReference_noticeNumbers(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is NoticeReference_noticeNumbers))
			{
				return false;
			}
			NoticeReference_noticeNumbers other = (NoticeReference_noticeNumbers)obj;
			global::com.garlabex.asn1j.runtime.Asn1Integer[] otherElements = other.elements;
			// Two null arrays are equal; one null and one set are not.
			if (this.elements == null && otherElements != null)
			{
				return false;
			}
			if (this.elements != null && otherElements == null)
			{
				return false;
			}
			if (this.elements == null)
			{
				return true;
			}
			if (this.elements.Length != otherElements.Length)
			{
				return false;
			}
			for (int i = 0; i < this.elements.Length; i++)
			{
				// A null slot matches only a null slot at the same index.
				if (this.elements[i] == null)
				{
					if (otherElements[i] != null)
					{
						return false;
					}
					continue;
				}
				if (otherElements[i] == null)
				{
					return false;
				}
				if (!this.elements[i].equals(otherElements[i]))
				{
					return false;
				}
			}
			return true;
		}

		static NoticeReference_noticeNumbers()
		{
			// Runs once, before the type is first used, so the key is set before any encode or
			// decode.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys2.KeyHolder);
		}
	}
}
