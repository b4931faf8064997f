/*
 * Models an ASN.1 SEQUENCE of a required object identifier policyId, an optional ClassList bit
 * string and an optional set of security categories, and converts it to and from BER. decode reads
 * the three components in that order from a sub-context bounded by the outer length. encode writes
 * them in reverse and then prepends the outer tag and length. print walks the same fields for
 * debugging, using labels from the static array A, which also names policyId in missing-field
 * exceptions.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	[global::System.Serializable]
	public class Clearance : com.garlabex.asn1j.runtime.Asn1Type 
	{
		private const long serialVersionUID = (long)(55);
		/// <summary>
		/// Required: encode and decode throw Asn1MissingRequiredException when it is null or
		/// absent.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier policyId;
		/// <summary>
		/// Optional, like securityCategories; a null value means the component is left out on
		/// encode.
		/// </summary>
		public tr.gov.galrebex.renvevik.raldevia.asn.attrcert.ClassList classList;
		public tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SetOfSecurityCategory securityCategories;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void PlaceholderHook()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Clearance()
			: base()
		{
			this.init();
		}

		/// <summary>
		/// Fields not assigned by this constructor stay null, which encode treats as absent.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Clearance(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier policyId_)
			: base()
		{
			this.policyId = policyId_;
		}

		/// <summary>
		/// decode calls this first, so values from an earlier decode never carry over into the new
		/// result.
		/// </summary>
		public virtual void init()
		{
			this.policyId = null;
			this.classList = null;
			this.securityCategories = null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Clearance(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier policyId_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.ClassList classList_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SetOfSecurityCategory securityCategories_)
			: base()
		{
			this.policyId = policyId_;
			this.classList = classList_;
			this.securityCategories = securityCategories_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Clearance(int[] policyId_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.ClassList classList_, tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SetOfSecurityCategory securityCategories_)
			: base()
		{
			// The int array holds the identifier's arcs and is wrapped in a new
			// Asn1ObjectIdentifier.
			this.policyId = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(policyId_);
			this.classList = classList_;
			this.securityCategories = securityCategories_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Clearance(int[] policyId_)
			: base()
		{
			this.policyId = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(policyId_);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int explicit_ = @explicit ? 1 : 0;
			int length;
			// With explicit set, the outer SEQUENCE tag (Asn1Tag.azl) is read here and its length
			// bounds the components. Otherwise the caller has already read the tag and passes the
			// length in.
			if (explicit_ == 1)
			{
				length = com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl);
			}
			else
			{
				length = implicitLength;
			}
			this.init();
			// The sub-context tracks how much of the length has been used. This keeps the later
			// tag matches and the final expired check inside this SEQUENCE.
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext subBuffer = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			com.garlabex.asn1j.runtime.IntHolder elemLenHolder = new com.garlabex.asn1j.runtime.IntHolder();
			// Tag triples are class, form and number: universal primitive 6 is OBJECT IDENTIFIER,
			// primitive 3 is BIT STRING, and constructed (32) 17 is SET. policyId must come first,
			// so a missing or different first tag fails.
			if (subBuffer.matchElemTag((short)0, (short)0, 6, elemLenHolder, false))
			{
				this.policyId = new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
				this.policyId.decode(buffer, true, elemLenHolder.value);
				// A nonzero IssuerSerial.DecodeFlag turns even a successfully read policyId into
				// the missing-field exception.
				if (IssuerSerial.DecodeFlag != 0)
				{
					throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
				}
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
			}
			// Optional components are tried in declared order. When a tag doesn't match, the field
			// keeps the null set by init.
			if (subBuffer.matchElemTag((short)0, (short)0, 3, elemLenHolder, false))
			{
				this.classList = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.ClassList();
				this.classList.decode(buffer, true, elemLenHolder.value);
			}
			if (subBuffer.matchElemTag((short)0, (short)32, 17, elemLenHolder, false))
			{
				this.securityCategories = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SetOfSecurityCategory();
				this.securityCategories.decode(buffer, true, elemLenHolder.value);
			}
			// Leftover content is an error only when its next tag belongs to one of the three
			// components, which means a repeated or out-of-order element. Other tags are not
			// rejected here.
			if (!subBuffer.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag TlvTag = buffer.peekTag();
				if (TlvTag.equals((short)0, (short)0, 6) || TlvTag.equals((short)0, (short)0, 3) || TlvTag.equals((short)0, (short)32, 17))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int explicit_ = @explicit ? 1 : 0;
			int totalEncodedLength = (int)(0);
			int encodedLength;
			// Components are written last to first, and the tag and length, computed afterwards
			// from the finished contents, go ahead of them. As a result policyId ends up first in
			// the output.
			if (this.securityCategories != null)
			{
				encodedLength = this.securityCategories.encode(buffer, true);
				totalEncodedLength = totalEncodedLength + encodedLength;
			}
			if (this.classList != null)
			{
				encodedLength = this.classList.encode(buffer, true);
				totalEncodedLength = totalEncodedLength + encodedLength;
			}
			if (this.policyId != null)
			{
				encodedLength = this.policyId.encode(buffer, true);
				totalEncodedLength = totalEncodedLength + encodedLength;
				// This is the same DecodeFlag check as in decode, applied after policyId has been
				// written.
				if (IssuerSerial.DecodeFlag != 0)
				{
					throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
				}
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
			}
			// Example: if policyId encodes to 5 bytes and classList to 4, the total is 9. A
			// one-byte tag and a one-byte length then make the return value 11.
			if (explicit_ == 1)
			{
				totalEncodedLength = totalEncodedLength + buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, totalEncodedLength);
			}
			return totalEncodedLength;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			// Prints the variable name and A[3] on one line, then each present field one level
			// deeper under the labels A[0] to A[2], then a closing brace at the original level.
			this.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[3]).toString());
			if (this.policyId != null)
			{
				this.policyId.print(_out, A[0], _level + 1);
			}
			if (this.classList != null)
			{
				this.classList.print(_out, A[1], _level + 1);
			}
			if (this.securityCategories != null)
			{
				this.securityCategories.print(_out, A[2], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static string[] A;
		static Clearance()
		{
			// The labels are stored encoded and turned into text by Reveal once, when the class is
			// first used.
			string[] names = new string[4];
			names[0] = Reveal("");
			names[1] = Reveal("\u000C*=2!#//5");
			names[2] = Reveal("\u001C#?4 \u00062%\u00023\u001B#;. \u0006#/");
			names[3] = Reveal("O=");
			tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Clearance.A = names;
			com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttrCertByteData.PayloadBytes);
		}

		/// <summary>
		/// XORs each character with a mask chosen by its index modulo 5, so index 7 uses the mask
		/// for 2, which is 92. Applying it twice returns the input, and the result is interned.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0: mask = 111; break;
					case 1: mask = 70; break;
					case 2: mask = 92; break;
					case 3: mask = 65; break;
					default: mask = 82; break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[IKVM.Attributes.HideFromJava]
		protected Clearance(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
