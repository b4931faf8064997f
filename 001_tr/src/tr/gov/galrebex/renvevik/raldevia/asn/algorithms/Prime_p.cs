/*
 * Represents an ASN.1 INTEGER whose BER decoding and encoding are passed straight to Asn1Integer;
 * the only added behaviour is print, which writes the variable name, a label and the value text.
 * The static constructor prepares that label once, after initializing the base statics, and then
 * calls Asn1Type.setKey with AlgorithmKeys.a.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
	
	using Asn1Integer = com.garlabex.asn1j.runtime.Asn1Integer;
	using Asn1BerDecodeBuffer = com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer;
	using Asn1BerEncodeBuffer = com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer;
	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;
	
	[Serializable]
	public class Prime_p : Asn1Integer
	{
		private static readonly int[] LabelKeys = { 7, 82, 65, 61, 114 };
		
		private static string valueLabel;
		
		private const long serialVersionUID = 55L;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void StaticInit()
		{
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Prime_p():base()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Prime_p(long value_) : base(value_)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  decode(Asn1BerDecodeBuffer buffer, bool explicit_, int implicitLength)
		{
			// The bool is turned into 0 or 1 and back, so the base call gets the same value as
			// explicit_.
			int flag = explicit_?1:0;
			base.decode(buffer, flag != 0, implicitLength);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicit_)
		{
			int flag = explicit_?1:0;
			int result = (base.encode(buffer, flag != 0));
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public  override void  print(java.io.PrintStream out_Renamed, System.String varName, int level)
		{
			indent(out_Renamed, level);
			out_Renamed.println(new System.Text.StringBuilder().Append(varName).Append(valueLabel).Append(this.toString()).ToString());
		}
		
		private static string RevealLabel(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// Each character is XORed with the key at position i mod 5, so keys repeat every
				// five characters; the result is interned so equal labels share one string
				// instance.
				chars[i] = (char) (chars[i] ^ LabelKeys[i % LabelKeys.Length]);
			}
			return string.Intern(new string(chars));
		}
		
		static Prime_p()
		{
			// Base statics are initialized first so that they are ready before this type's label
			// and key are set.
			Asn1Integer.InitializeStatics();
			valueLabel = RevealLabel("'oa");
			Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.algorithms.AlgorithmKeys.a);
		}
		[HideFromJava]
		protected Prime_p(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
