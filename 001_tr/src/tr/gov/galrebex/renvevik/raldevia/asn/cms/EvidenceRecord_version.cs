/*
 * An ASN.1 integer for a version field whose print writes one indented line: the variable name, a
 * separator, then the integer's text. The static constructor initializes the base type's statics,
 * builds the separator by XORing each character with a mask that cycles over five values, and
 * passes SecondaryBlob.Data to Asn1Type.setKey.
 */
using System;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class EvidenceRecord_version : com.garlabex.asn1j.runtime.Asn1Integer
	{
		new private const long serialVersionUID = 55L;
		
		public const int Version1 = 1;
		
		private static readonly string Separator;
		
		public static void DoNothing()
		{
		}
		
		public EvidenceRecord_version(long value_) : 
			base(value_)
		{
		}
		
		public EvidenceRecord_version()
		{
		}
		
		public override void  print(java.io.PrintStream _out, System.String _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Separator).append(((com.garlabex.asn1j.runtime.Asn1Integer) this).toString()).toString());
		}
		
		static EvidenceRecord_version()
		{
			com.garlabex.asn1j.runtime.Asn1Integer.InitializeStatics();
			// Separator is only set here, so print relies on this static constructor having run.
			Separator = DecodeString("\0/\u0002");
			com.garlabex.asn1j.runtime.Asn1Type.setKey(SecondaryBlob.Data);
		}
		
		private static string DecodeString(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				// The mask repeats every five characters; index 7 gives 7 % 5 = 2, so mask 34.
				chars[index] = (char)(chars[index] ^ MaskAt(index));
			}
			return string.Intern(new string(chars));
		}
		
		private static int MaskAt(int index)
		{
			switch (index % 5)
			{
				case 0:
					return 32;
				case 1:
					return 18;
				case 2:
					return 34;
				case 3:
					return 100;
				default:
					return 52;
			}
		}
		
		protected EvidenceRecord_version(SerializationInfo info, StreamingContext context) : 
			base(info, context)
		{
		}
	}
}
