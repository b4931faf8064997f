/*
 * Stores a PKI status as an ASN.1 integer and names the status values 0 to 5, from granted through
 * revocationNotification. Encoding and decoding come from Asn1Integer; this class adds only the
 * constants and a one-line print.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp
{
	[Serializable]
	public class PKIStatus : Asn1Integer
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Plain constants. The value constructor passes value_ to Asn1Integer without comparing it
		/// to any of them.
		/// </summary>
		public const int granted = 0;
		public const int grantedWithMods = 1;
		public const int rejection = 2;
		public const int waiting = 3;
		public const int revocationWarning = 4;
		public const int revocationNotification = 5;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string Literal;
		#pragma warning disable 626
		/// <summary>
		/// Empty; calling it only triggers the static constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ResetStatics() { }
		#pragma warning restore 626
		
		public PKIStatus() {
		}
		
		public PKIStatus(long value_) : base(value_) {
		}
		
		public override void print(java.io.PrintStream _out, string _varName, int _level) {
			indent(_out, _level);
			// Prints on one indented line: the variable name, the fixed label, and the text from
			// toString().
			_out.println(new java.lang.StringBuilder().append(_varName).append(Literal).append(toString()).toString());
		}
		
		[global::IKVM.Attributes.HideFromJava]
		protected PKIStatus(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		
		/// <summary>
		/// Works like MessageImprint.Reveal but cycles through this class's own five keys; for
		/// example, index 3 uses ')'.
		/// </summary>
		private static string Reveal(string text) {
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++) {
				char key;
				switch (i % 5)
				{
					case 0:
						key = '-';
						break;
					case 1:
						key = 'O';
						break;
					case 2:
						key = 'R';
						break;
					case 3:
						key = ')';
						break;
					default:
						key = '\v';
						break;
				}
				chars[i] = (char)((int)chars[i] ^ (int)key);
			}
			return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
		}
		
		/// <summary>
		/// Asn1Integer's statics are forced first, so the base type is ready before this class sets
		/// its label and passes the shared byte table to Asn1Type.setKey.
		/// </summary>
		static PKIStatus() {
			global::com.garlabex.asn1j.runtime.Asn1Integer.InitializeStatics();
			Literal = Reveal("\rrr");
			Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.ByteTable.Bytes);
		}
	}
}
