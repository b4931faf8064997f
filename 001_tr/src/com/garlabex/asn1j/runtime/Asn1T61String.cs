/*
 * A T61 character string type bound to universal tag number 20, which hands every BER encode and
 * decode call to the inherited variable-width string logic along with that tag.
 */
using System;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1T61String : Asn1VarWidthCharString
	{
		static Asn1T61String()
		{
			// The shared variable-width statics are set up before this type's tag is assigned.
			Asn1VarWidthCharString.InitVarWidthStatics();
			Asn1T61String.StringTag = new Asn1Tag((short)0, (short)0, 20);
		}

		/// <summary>
		/// The body is empty, but calling it runs the static constructor first, so StringTag is set
		/// afterwards.
		/// </summary>
		public static void InitializeStatics()
		{
		}

		public Asn1T61String() : base(20)
		{
		}

		public Asn1T61String(string text) : base(text, 20)
		{
		}

		protected Asn1T61String(System.Runtime.Serialization.SerializationInfo aa, System.Runtime.Serialization.StreamingContext ac) : base(aa, ac)
		{
		}

		/// <summary>
		/// The flag and num are passed on unchanged, together with StringTag.
		/// </summary>
		public override void decode(Asn1BerDecodeBuffer abdb, bool flag, int num)
		{
			int num2 = flag ? 1 : 0;
			this.decode(abdb, num2 != 0, num, Asn1T61String.StringTag);
		}

		public override void encode(Asn1BerOutputStream abos, bool flag)
		{
			int num = flag ? 1 : 0;
			abos.encodeCharString(this.value, num != 0, Asn1T61String.StringTag);
		}

		/// <summary>
		/// Returns whatever the base encoder returns for this value and tag.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer abeb, bool flag)
		{
			int num = flag ? 1 : 0;
			return base.encode(abeb, num != 0, Asn1T61String.StringTag);
		}

		public static Asn1Tag TAG
		{
			get
			{
				return Asn1T61String.StringTag;
			}
		}

		internal static Asn1Tag StringTag;
	}
}
