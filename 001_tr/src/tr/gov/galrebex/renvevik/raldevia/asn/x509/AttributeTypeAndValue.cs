/*
 * Holds one ASN.1 pair, an object identifier followed by an open-type value, and converts it to
 * and from BER through the asn1j runtime base type. decode clears both fields with init, then
 * reads the identifier and the value from inside the outer length. encode writes the value first,
 * then the identifier, then the outer header. print, equals and hashCode use the same two fields,
 * and the labels for errors and printing come from a string table that the static constructor
 * fills once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class AttributeTypeAndValue : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		
		/// <summary>
		/// Null until a constructor or decode sets it; encode throws Asn1MissingRequiredException
		/// while it is null.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier type;
		
		/// <summary>
		/// Null until a constructor or decode sets it; encode throws Asn1MissingRequiredException
		/// while it is null.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1OpenType value;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static readonly string[] Strings;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void Reserved()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttributeTypeAndValue() : base()
		{
			// Every instance made this way starts with both fields null.
			init();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool enabled = global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier.IsEnabled;
			int tlvByteCount;
			// When explicit is true, the outer tag is matched here and its length taken; otherwise
			// the caller has already consumed the tag and passes the content length.
			if (@explicit)
			{
				tlvByteCount = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
			}
			else
			{
				tlvByteCount = implicitLength;
			}
			// Clearing first means a failure partway through leaves nulls rather than fields from
			// an earlier decode.
			init();
			// The context measures consumption against tlvByteCount, so expired() reports when the
			// outer content is used up.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext decodeCtxt = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, tlvByteCount);
			global::com.garlabex.asn1j.runtime.IntHolder elmtLen = new global::com.garlabex.asn1j.runtime.IntHolder();
			// Universal class, primitive form, tag number 6 is the BER tag for OBJECT IDENTIFIER,
			// so a missing or different first element is rejected.
			if (!decodeCtxt.matchElemTag(0, 0, 6, elmtLen, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[2]);
			}
			type = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
			type.decode(buffer, true, elmtLen.value);
			if (enabled)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[2]);
			}
			// If the content ends right after the identifier, the required value is absent.
			if (decodeCtxt.expired())
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer);
			}
			value = new global::com.garlabex.asn1j.runtime.Asn1OpenType();
			// No tag is matched before this call, so the open type takes whatever element comes
			// next.
			value.decode(buffer, true, 0);
			if (enabled)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer);
			}
			// Leftover content that starts with another identifier tag means the elements arrived
			// out of order.
			if (!decodeCtxt.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(0, 0, 6))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool enabled = global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier.IsEnabled;
			// The components are encoded last to first (value, then type, then the header), so the
			// buffer must fill from its end toward the front.
			int totalLength = 0;
			int elmtLen;
			if (value != null)
			{
				elmtLen = value.encode(buffer, true);
				totalLength += elmtLen;
			}
			if (value == null || enabled)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[0]);
			}
			if (type != null)
			{
				elmtLen = type.encode(buffer, true);
				totalLength += elmtLen;
			}
			if (type == null || enabled)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[2]);
			}
			if (@explicit)
			{
				// The header goes in front of the content already written, and its bytes are
				// counted: 20 content bytes with a 2-byte header return 22.
				totalLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			// The output nests one level per call, and each child prints at _level + 1 between the
			// opening line and the closing brace.
			indent(_out, _level);
			_out.println(_varName + Strings[1]);
			if (type != null)
			{
				type.print(_out, Strings[2], _level + 1);
			}
			if (value != null)
			{
				value.print(_out, Strings[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttributeTypeAndValue(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier type_, global::com.garlabex.asn1j.runtime.Asn1OpenType value_) : base()
		{
			type = type_;
			value = value_;
		}
		
		public virtual void init()
		{
			type = null;
			value = null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AttributeTypeAndValue(int[] type_, global::com.garlabex.asn1j.runtime.Asn1OpenType value_) : base()
		{
			// Builds the identifier from an array of arc numbers.
			type = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(type_);
			value = value_;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			// Each field must be null on both sides or compare equal through its own equals.
			if (this == obj)
			{
				return true;
			}
			if (!(obj is global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AttributeTypeAndValue))
			{
				return false;
			}
			global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AttributeTypeAndValue other = ((global::tr.gov.galrebex.renvevik.raldevia.asn.x509.AttributeTypeAndValue)obj);
			if (type == null)
			{
				if (other.type != null)
				{
					return false;
				}
			}
			else if (!type.equals(other.type))
			{
				return false;
			}
			if (value == null)
			{
				if (other.value != null)
				{
					return false;
				}
			}
			else if (!value.equals(other.value))
			{
				return false;
			}
			return true;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Fields that are null are skipped, so an instance with both fields null hashes to 1,
			// and one with only a type hashes to 31 + the type's hash.
			int result = 1;
			if (type != null)
			{
				result = 31 * result + type.hashCode();
			}
			if (value != null)
			{
				result = 31 * result + ((global::com.garlabex.asn1j.runtime.Asn1OctetString)value).hashCode();
			}
			return result;
		}
		
		private static string Unscramble(string s)
		{
			// Each char is XORed with a key that cycles by position modulo 5; position 7 gives 7 %
			// 5 = 2, so it uses 90.
			char[] xs = s.ToCharArray();
			for (int i = 0; i < xs.Length; i++)
			{
				int xor;
				switch (i % 5)
				{
				case 0: 
					xor = 35;
					break;
				
				case 1: 
					xor = 77;
					break;
				
				case 2: 
					xor = 90;
					break;
				
				case 3: 
					xor = 45;
					break;
				
				default: 
					xor = 126;
					break;
				}
				xs[i] = (char) (xs[i] ^ xor);
			}
			// Interning returns the shared pooled instance for equal strings.
			return string.Intern(new string(xs));
		}
		
		static AttributeTypeAndValue()
		{
			string[] strings = new string[3];
			strings[0] = Unscramble("U,6X\u001B");
			strings[1] = Unscramble("\u00036");
			strings[2] = Unscramble("W4*H");
			Strings = strings;
			// Runs once, when the class is first used, before any encode or decode.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}
		
		[global::IKVM.Attributes.HideFromJava]
		protected AttributeTypeAndValue(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
