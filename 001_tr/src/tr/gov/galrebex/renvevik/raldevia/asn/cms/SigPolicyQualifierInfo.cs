/*
 * Holds an object identifier and an optional open-type value, and converts them to and from BER as
 * an ASN.1 SEQUENCE. decode clears both public fields with init and then fills them from an
 * Asn1BerDecodeBuffer. encode writes them to an Asn1BerEncodeBuffer, and print writes an indented
 * text dump. The constructors only assign the fields, so callers may also set the fields directly
 * before encoding. The labels used in errors and printing come from a static table that is built
 * once, the first time the type is used.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class SigPolicyQualifierInfo : 
		global::com.garlabex.asn1j.runtime.Asn1Type
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureLoaded()
		{
		}
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Required component: encode throws Asn1MissingRequiredException when it is null, and
		/// decode fails if it is not the first element.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier sigPolicyQualifierId;
		/// <summary>
		/// Optional component: null means it is absent, so encode skips it and print omits it.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1OpenType qualifier;
		/// <summary>
		/// Filled by the static constructor: index 0 names the identifier in errors and in print,
		/// index 1 is appended to the header line in print, and index 2 names the qualifier in
		/// print.
		/// </summary>
		private static readonly string[] Labels;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigPolicyQualifierInfo()
			: base()
		{
			// Starts both fields as null, the same state decode begins from.
			this.init();
		}

		public virtual void init()
		{
			this.sigPolicyQualifierId = null;
			this.qualifier = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigPolicyQualifierInfo(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier sigPolicyQualifierId_, global::com.garlabex.asn1j.runtime.Asn1OpenType qualifier_)
			: base()
		{
			this.sigPolicyQualifierId = sigPolicyQualifierId_;
			this.qualifier = qualifier_;
		}

		/// <summary>
		/// Leaves qualifier null, so a later encode writes only the identifier.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigPolicyQualifierInfo(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier sigPolicyQualifierId_)
			: base()
		{
			this.sigPolicyQualifierId = sigPolicyQualifierId_;
		}

		/// <summary>
		/// Wraps the raw integer arcs in a new Asn1ObjectIdentifier.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigPolicyQualifierInfo(int[] sigPolicyQualifierId_, global::com.garlabex.asn1j.runtime.Asn1OpenType qualifier_)
			: base()
		{
			this.sigPolicyQualifierId = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(sigPolicyQualifierId_);
			this.qualifier = qualifier_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigPolicyQualifierInfo(int[] sigPolicyQualifierId_)
			: base()
		{
			this.sigPolicyQualifierId = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(sigPolicyQualifierId_);
		}

		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the SEQUENCE tag must be read here and its length used; otherwise the
			// caller has already consumed the tag and supplies the length.
			int num = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.PRIM_SEQ) : implicitLength;
			this.init();
			// The context is bounded by num, so expired() reports when the SEQUENCE contents are
			// used up.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num);
			global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			// Expects universal class, primitive form, tag 6 (OBJECT IDENTIFIER); any other first
			// element is treated as a missing identifier.
			if(!asn1BerDecodeContext.matchElemTag((short)0, (short)0, 6, intHolder, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[0]);
			}
			this.sigPolicyQualifierId = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
			this.sigPolicyQualifierId.decode(buffer, true, intHolder.value);
			if(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion.ValidationFlag != 0)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[0]);
			}
			// Any bytes left after the identifier are read as the open-type qualifier; a SEQUENCE
			// holding only an OID leaves qualifier null.
			if(!asn1BerDecodeContext.expired())
			{
				this.qualifier = new global::com.garlabex.asn1j.runtime.Asn1OpenType();
				this.qualifier.decode(buffer, true, 0);
			}
			if(asn1BerDecodeContext.expired())
			{
				return;
			}
			// If contents still remain, a second OID tag is rejected as out of order; any other
			// trailing element is ignored.
			global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
			if(asn1Tag.equals((short)0, (short)0, 6))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
			}
		}

		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			// Components are encoded in reverse order and the header last, so num already holds
			// the full content length when the tag and length are written.
			if(this.qualifier != null)
			{
				num += this.qualifier.encode(buffer, true);
			}
			if(this.sigPolicyQualifierId == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[0]);
			}
			num += this.sigPolicyQualifierId.encode(buffer, true);
			if(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CMSVersion.ValidationFlag != 0)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[0]);
			}
			if(@explicit)
			{
				// Adds the header size to the total; with explicit false, only the content bytes
				// are counted.
				num += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.PRIM_SEQ, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			// Child fields are printed one level deeper, between the header line and the closing
			// brace at this level.
			this.indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(Labels[1]).toString());
			if(this.sigPolicyQualifierId != null)
			{
				this.sigPolicyQualifierId.print(_out, Labels[0], _level + 1);
			}
			if(this.qualifier != null)
			{
				this.qualifier.print(_out, Labels[2], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		[global::IKVM.Attributes.HideFromJava]
		protected SigPolicyQualifierInfo(SerializationInfo sinfo, StreamingContext context)
			: base(sinfo, context)
		{
		}

		/// <summary>
		/// XORs each character with a mask that cycles every five positions; for example, index 7
		/// gives 7 % 5 = 2 and so mask 17. The result is interned.
		/// </summary>
		private static string DecodeLabel(string text)
		{
			char[] chars = text.ToCharArray();
			for(int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch(index % 5)
				{
				case 0:
					mask = 32;
					break;
				case 1:
					mask = 38;
					break;
				case 2:
					mask = 17;
					break;
				case 3:
					mask = 28;
					break;
				default:
					mask = 56;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static SigPolicyQualifierInfo()
		{
			string[] array = new string[3];
			array[0] = DecodeLabel("SOvLWLOreiUG}u^ICcU\\");
			array[1] = DecodeLabel("\0]");
			array[2] = DecodeLabel("QSppQFOtn");
			Labels = array;
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.Data);
		}
	}
}
