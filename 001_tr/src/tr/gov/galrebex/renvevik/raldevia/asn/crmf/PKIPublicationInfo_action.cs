/*
 * Subclasses the runtime INTEGER type for the action field and names the values 0 (dontPublish)
 * and 1 (pleasePublish), without restricting the value stored. print writes the variable name,
 * Separator and the integer's text on one indented line. The static constructor initializes the
 * Asn1Integer statics before building Separator and registering the shared key bytes.
 */
using System;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
    [Serializable]
    public class PKIPublicationInfo_action : Asn1Integer
    {
        private new const long serialVersionUID = 55L;

        public const int dontPublish = 0;

        public const int pleasePublish = 1;

        private static readonly string Separator;

        [MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TouchStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIPublicationInfo_action(long value_) : base(value_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public PKIPublicationInfo_action()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(Separator).append(toString()).toString());
		}

		static PKIPublicationInfo_action()
		{
			Asn1Integer.InitializeStatics();
			Separator = Unmask("\u0014_6");
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		/// <summary>
		/// Uses the same positional XOR as PKIPublicationInfo.Unmask but with its own five keys; a
		/// three-char input uses keys 52, 98 and 22.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 52;
					break;
				case 1:
					key = 98;
					break;
				case 2:
					key = 22;
					break;
				case 3:
					key = 74;
					break;
				default:
					key = 14;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected PKIPublicationInfo_action(SerializationInfo P_0, StreamingContext P_1) : base(P_0, P_1)
		{
		}
	}
}
