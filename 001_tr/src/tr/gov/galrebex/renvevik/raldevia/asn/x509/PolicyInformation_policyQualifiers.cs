/*
 * Holds a list of PolicyQualifierInfo values and converts it to and from BER through the asn1j
 * runtime. decode reads elements until the enclosing length is used up, and encode writes them
 * from the last to the first, then adds the tag and length. Both decode and encode reject an empty
 * list with an Asn1ConsVioException that carries FieldName and the element count. equals and
 * hashCode go element by element and allow for null slots.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class PolicyInformation_policyQualifiers : Asn1Type
	{
		
		public PolicyInformation_policyQualifiers()
		{
			// elements stays null until decode runs or it is assigned; encode and getLength read
			// elements.Length with no null check, so it must be set before either is called.
			this.elements = null;
		}
		
		public PolicyInformation_policyQualifiers(int numRecords)
		{
			// Every slot starts null and must be filled before encode, which calls encode on each
			// element.
			this.elements = new PolicyQualifierInfo[numRecords];
		}
		
		public PolicyInformation_policyQualifiers(PolicyQualifierInfo[] elements_)
		{
			this.elements = elements_;
		}
		
		public override int hashCode()
		{
			int hash = 1;
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					if ((object)this.elements[i] != null)
					{
						// Null slots are skipped and leave the hash unchanged; two non-null
						// elements with hashes a and b give 31*(31+a)+b.
						hash = 31 * hash + this.elements[i].hashCode();
					}
				}
			}
			return hash;
		}
		
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag checks for the Asn1Tag.azl tag and returns the content
			// length; otherwise the caller supplies that length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			// Each element is decoded with its own tag until the context has consumed the whole
			// length.
			while (!asn1BerDecodeContext.expired())
			{
				PolicyQualifierInfo policyQualifierInfo = new PolicyQualifierInfo();
				policyQualifierInfo.decode(buffer, true, 0);
				linkedList.add(policyQualifierInfo);
			}
			this.elements = new PolicyQualifierInfo[linkedList.size()];
			linkedList.toArray(this.elements);
			// An empty list is accepted while reading and is rejected only after the array is
			// built.
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(PolicyInformation_policyQualifiers.FieldName, (long)this.elements.Length);
			}
		}
		
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(PolicyInformation_policyQualifiers.FieldName, (long)this.elements.Length);
			}
			// Element byte counts are summed in reverse order, so length ends as the total content
			// size.
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				int elementLength = this.elements[i].encode(buffer, true);
				length += elementLength;
			}
			if (@explicit)
			{
				// The tag and length are written after the contents, and their bytes are added to
				// the returned total.
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}
		
		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int i = 0; i < this.elements.Length; i++)
				{
					// Elements print under indexed names such as x[0] and x[1], at the same level
					// as the list.
					string elementName = new StringBuilder().append(_varName).append("[").append(i).append("]").toString();
					this.elements[i].print(_out, elementName, _level);
				}
			}
		}
		
		public override int getLength()
		{
			return this.elements.Length;
		}
		
		public override bool equals(object obj)
		{
			if ((object)this == obj)
			{
				return true;
			}
			if (!(obj is PolicyInformation_policyQualifiers))
			{
				return false;
			}
			PolicyInformation_policyQualifiers other = (PolicyInformation_policyQualifiers)obj;
			PolicyQualifierInfo[] otherElements = other.elements;
			// Two null arrays are equal; a null array never equals a non-null one.
			if (this.elements == null || otherElements == null)
			{
				return this.elements == otherElements;
			}
			if (this.elements.Length != otherElements.Length)
			{
				return false;
			}
			for (int i = 0; i < this.elements.Length; i++)
			{
				// A null slot matches only a null slot at the same index.
				if ((object)this.elements[i] == null || (object)otherElements[i] == null)
				{
					if ((object)this.elements[i] != (object)otherElements[i])
					{
						return false;
					}
					continue;
				}
				if (!((Asn1Type)this.elements[i]).equals(otherElements[i]))
				{
					return false;
				}
			}
			return true;
		}
		
		static PolicyInformation_policyQualifiers()
		{
			// FieldName is built by XORing each character with one of five masks, chosen by index
			// mod 5.
			char[] chars = ">x;525`-v;>z9,?".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 91;
					break;
				case 1:
					mask = 20;
					break;
				case 2:
					mask = 94;
					break;
				case 3:
					mask = 88;
					break;
				default:
					mask = 87;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			PolicyInformation_policyQualifiers.FieldName = string.Intern(new string(chars));
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}
		
		[HideFromJava]
		protected PolicyInformation_policyQualifiers(SerializationInfo A_0, StreamingContext A_1) : base(A_0, A_1)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NoOperation()
		{
		}
		
		public PolicyQualifierInfo[] elements;
		
		private const long serialVersionUID = 55L;
		
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static string FieldName;
	}
}
