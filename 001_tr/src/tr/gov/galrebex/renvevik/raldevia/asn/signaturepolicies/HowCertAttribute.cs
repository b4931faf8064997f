/*
 * Represents a three-valued BER ENUMERATED (codes 0, 1 and 2) whose values are shared instances
 * built once in the static constructor. valueOf and the nested Decoder turn an integer into one of
 * those instances and throw Asn1InvalidEnumException for any other value. encode repeats that
 * range check before handing off to the base encoding. Text output comes from a label table filled
 * at class setup, partly through RevealText, and toString picks a label by value. The static
 * accessors and properties return the same shared instances and the shared decoder.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class HowCertAttribute : global::com.garlabex.asn1j.runtime.Asn1Enumerated
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Numeric codes accepted by valueOf and encode. Any other value is rejected as an invalid
		/// enumeration.
		/// </summary>
		public const int _CLAIMEDATTRIBUTE = (0);
		
		public const int _CERTIFIEDATTRIBTES = (1);
		
		public const int _EITHER = (2);
		/// <summary>
		/// Singletons created in the static constructor. The factory methods and properties return
		/// these, so two lookups of the same code give the same object.
		/// </summary>
		internal static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute ClaimedAttributeInstance;
		internal static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute CertifiedAttributeInstance;
		internal static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute EitherInstance;
		internal static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.Decoder DefaultDecoderValue;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] Labels;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1InvalidEnumException"})]
		public static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute valueOf(int _value)
		{
			// Each accepted code maps to its shared instance. For example, valueOf(2) returns
			// EitherInstance, while valueOf(3) falls through to the exception with 3 widened to
			// long.
			if (_value == 0)
			{
				return global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.claimedAttribute();
			}
			if (_value == 1)
			{
				return global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.certifiedAttribtes();
			}
			if (_value == 2)
			{
				return global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.either();
			}
			long num = (long)_value;
			
			throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException(num);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool expOpt = @explicit;
			// value can hold an out-of-range code when an instance is built through the protected
			// constructor, so it is checked again before anything is written.
			switch (this.value)
			{
			case 0:
			case 1:
			case 2:
				return base.encode(buffer, expOpt);
			default:
			{
				long num = (long)this.value;
				
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidEnumException(num);
			}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent (_out, _level);
			// Writes one indented line made of the variable name, the first label and the toString
			// text.
			_out.println (new java.lang.StringBuilder ().append (_varName).append (HowCertAttribute.Labels [0]).append (this.toString ()).toString ());
		}
		
		public static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute claimedAttribute()
		{
			return global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.ClaimedAttributeInstance;
		}
		
		public static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute certifiedAttribtes()
		{
			return global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.CertifiedAttributeInstance;
		}
		
		public static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute either()
		{
			return global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.EitherInstance;
		}
		
		public override string toString()
		{
			// Label indexes do not follow value order. Value 0 uses index 2, value 1 uses index 1,
			// value 2 uses index 4, and anything else uses index 3.
			switch (this.value)
			{
			case 0:
				return HowCertAttribute.Labels [2];
			case 1:
				return HowCertAttribute.Labels [1];
			case 2:
				return HowCertAttribute.Labels [4];
			default:
				return HowCertAttribute.Labels [3];
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal HowCertAttribute(int value_) : base(value_)
		{
		}
		
		/// <summary>
		/// Rebuilds a label by XORing each character with a mask chosen by its position modulo 5,
		/// cycling through 108, 1, 63, 12 and 96. For example, index 7 gives 7 % 5 = 2 and so mask
		/// 63. The result is interned, so equal labels share one string instance.
		/// </summary>
		private static string RevealText(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 108;
					break;
				case 1:
					mask = 1;
					break;
				case 2:
					mask = 63;
					break;
				case 3:
					mask = 12;
					break;
				default:
					mask = 96;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		static HowCertAttribute()
		{
			// Base enumeration setup runs first. The label table is then filled, so it is in place
			// before the shared instances are created and handed out.
			global::com.garlabex.asn1j.runtime.Asn1Enumerated.Initialize();
			string[] array = new string[5];
			array[0] = RevealText("L<\u001F");
			array[1] = RevealText("\u000FdMx\t\nhZh!\u0018uMe\u0002\u0018dL");
			// Index 2 is stored as a plain literal rather than passed through RevealText.
			array[2] = ("claimedAttribute");
			array[3] = RevealText("9O{I&%OzH");
			array[4] = RevealText("\thKd\u0005\u001E");
			Labels = array;
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.SignaturePolicyConstants.EncodedData);
			// The three shared instances and the default decoder are created once here. valueOf
			// and DECODER return only these objects.
			ClaimedAttributeInstance = new global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute(0);
			CertifiedAttributeInstance = new global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute(1);
			EitherInstance = new global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute(2);
			DefaultDecoderValue = new global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.Decoder();
		}
		[IKVM.Attributes.HideFromJava()]
		protected HowCertAttribute(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		protected internal static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute _claimedAttribute
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.ClaimedAttributeInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		protected internal static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute _certifiedAttribtes
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.CertifiedAttributeInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		protected internal static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute _either
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.EitherInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.Decoder DECODER
		{
			[IKVM.Attributes.HideFromJava()]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies.HowCertAttribute.DefaultDecoderValue;
			}
		}
		
		public class Decoder : java.lang.Object , global::com.garlabex.asn1j.runtime.Asn1BerDecoder
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Decoder() : base()
			{
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
			public virtual global::com.garlabex.asn1j.runtime.Asn1Type decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
			{
				bool expOpt = @explicit;
				return HowCertAttribute.valueOf(buffer.decodeEnumValue(expOpt, implicitLength));
			}
		}
	}
}
