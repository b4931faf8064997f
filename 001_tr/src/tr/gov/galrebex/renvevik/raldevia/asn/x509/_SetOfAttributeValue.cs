/*
 * Holds a SET OF open-type attribute values as an array and converts it to and from BER/DER.
 * decode reads elements until the SET's content length is used up, gathering them in a list that
 * is then copied to the array. encode writes each element on its own into a DER buffer, sorts the
 * resulting byte strings and only then writes them into the caller's buffer, adding the SET tag
 * and length after the contents. equals and hashCode compare and combine elements by position.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class _SetOfAttributeValue : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Null after the parameterless constructor; encode reads its Length without a null check,
		/// so it must be set before encoding.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1OpenType[] elements;

		static _SetOfAttributeValue()
		{
			// The static constructor runs before the type is first used, so the key is registered
			// before any instance encodes or decodes.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodingKeys.SetOfAttributeValueKey);
		}

		/// <summary>
		/// Creates a new instance of _SetOfAttributeValue.
		/// @param elements_
		/// </summary>
		public _SetOfAttributeValue(global::com.garlabex.asn1j.runtime.Asn1OpenType[] elements_)
		{
			elements = elements_;
		}

		/// <summary>
		/// Creates a new instance of _SetOfAttributeValue.
		/// </summary>
		public _SetOfAttributeValue()
		{
			elements = null;
		}

		public override int hashCode()
		{
			int num = 1;
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					if (elements[i] != null)
					{
						// Null entries are skipped and leave num unchanged; for example, elements
						// hashing to 5 and 7 give 31*1+5 = 36, then 31*36+7 = 1123.
						num = 31 * num + ((global::com.garlabex.asn1j.runtime.Asn1OctetString)elements[i]).hashCode();
					}
				}
			}
			return num;
		}

		/// <exception cref="T:com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		/// <exception cref="T:java.io.IOException"></exception>
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag consumes the SET tag and returns the content length;
			// otherwise the caller has already read the tag and passes the length in.
			int length = @explicit ? matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SET) : implicitLength;
			global::java.util.LinkedList linkedList = new global::java.util.LinkedList();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			int bytesDecoded = 0;
			// The context tracks how many of the length bytes are consumed, so the loop stops
			// exactly at the end of the SET's contents.
			while (!asn1BerDecodeContext.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1OpenType asn1OpenType = new global::com.garlabex.asn1j.runtime.Asn1OpenType();
				asn1OpenType.decode(buffer, true, bytesDecoded);
				linkedList.add(asn1OpenType);
			}
			// An empty SET yields a zero-length array, not null.
			elements = new global::com.garlabex.asn1j.runtime.Asn1OpenType[linkedList.size()];
			linkedList.toArray((object[])elements);
		}

		/// <exception cref="T:com.garlabex.asn1j.runtime.Asn1Exception"></exception>
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num2 = 0;
			global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer asn1DerEncodeBuffer = new global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer();
			global::com.garlabex.asn1j.runtime.Asn1OctetString[] array = new global::com.garlabex.asn1j.runtime.Asn1OctetString[elements.Length];
			for (int num3 = elements.Length - 1; num3 >= 0; num3 += -1)
			{
				// Encoding one element at a time into the private buffer, then copying and
				// resetting it, leaves each array slot holding exactly one element's encoding.
				int num4 = elements[num3].encode((global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer)asn1DerEncodeBuffer, true);
				num2 += num4;
				array[num3] = new global::com.garlabex.asn1j.runtime.Asn1OctetString(((global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer)asn1DerEncodeBuffer).getMsgCopy());
				((global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer)asn1DerEncodeBuffer).reset();
			}
			// DER requires SET OF components in ascending order of their encodings, so the
			// separate encodings are sorted before output.
			global::java.util.Arrays.sort((object[])array);
			for (int num3 = elements.Length - 1; num3 >= 0; num3 += -1)
			{
				// With explicit false, only the stored bytes are written, so no extra octet-string
				// tag is added around each element.
				array[num3].encode(buffer, false);
			}
			if (@explicit)
			{
				// num2 so far counts only element bytes; the tag and length bytes are added on
				// top.
				num2 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SET, num2);
			}
			return num2;
		}

		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					// Builds names such as "x[0]", "x[1]" so each printed element shows its index.
					string text = new global::java.lang.StringBuilder().append(_varName).append("[").append(i).append("]")
						.toString();
					elements[i].print(_out, text, _level);
				}
			}
		}

		/// <summary>
		/// Creates a new instance of _SetOfAttributeValue.
		/// @param numRecords
		/// </summary>
		public _SetOfAttributeValue(int numRecords)
		{
			// Slots start as null and must be filled before encoding.
			elements = new global::com.garlabex.asn1j.runtime.Asn1OpenType[numRecords];
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is _SetOfAttributeValue))
			{
				return false;
			}
			_SetOfAttributeValue setOfAttributeValue = (_SetOfAttributeValue)obj;
			global::com.garlabex.asn1j.runtime.Asn1OpenType[] array = setOfAttributeValue.elements;
			// A null array equals only another null array.
			if (elements == null && array != null)
			{
				return false;
			}
			if (elements != null && array == null)
			{
				return false;
			}
			if (elements == null && array == null)
			{
				return true;
			}
			if (elements.Length != array.Length)
			{
				return false;
			}
			for (int i = 0; i < elements.Length; i++)
			{
				if (elements[i] == null && array[i] != null)
				{
					return false;
				}
				if (array[i] == null && elements[i] != null)
				{
					return false;
				}
				if (array[i] == null && elements[i] == null)
				{
					continue;
				}
				// Comparison is positional, so the same values in a different order count as
				// unequal.
				if (!((global::com.garlabex.asn1j.runtime.Asn1Type)elements[i]).equals(array[i]))
				{
					return false;
				}
			}
			return true;
		}

		[global::IKVM.Attributes.HideFromJava]
		protected _SetOfAttributeValue(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
