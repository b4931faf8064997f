/*
 * Models the CRL reason code as an ASN.1 ENUMERATED value, with one shared instance for each
 * allowed code (0 through 6 and 8 through 10). The static constructor builds the display-name
 * table and every instance. The factory methods, valueOf and the underscore-prefixed properties
 * all hand out those same objects. The nested Decoder reads an enumerated integer from a BER
 * buffer and passes it through valueOf. Code 7 is absent from every switch, so valueOf and encode
 * reject it and toString falls through to its default entry.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[System.Serializable]
	public class CRLReason : com.garlabex.asn1j.runtime.Asn1Enumerated
	{
		private const long serialVersionUID = 55L;
		
		/// <summary>
		/// The codes skip 7; any switch over these values must leave 7 out to stay consistent with
		/// valueOf, encode and toString.
		/// </summary>
		public const int _UNSPECIFIED = 0;
		
		public const int _KEYCOMPROMISE = 1;
		
		public const int _CACOMPROMISE = 2;
		
		public const int _AFFILIATIONCHANGED = 3;
		
		public const int _SUPERSEDED = 4;
		
		public const int _CESSATIONOFOPERATION = 5;
		
		public const int _CERTIFICATEHOLD = 6;
		
		public const int _REMOVEFROMCRL = 8;
		
		public const int _PRIVILEGEWITHDRAWN = 9;
		
		public const int _AACOMPROMISE = 10;
		
		/// <summary>
		/// Each field is assigned once in the static constructor. Because the factories return
		/// these objects, valueOf(1) and keyCompromise() yield the same reference.
		/// </summary>
		internal static CRLReason UnspecifiedInstance;
		internal static CRLReason KeyCompromiseInstance;
		internal static CRLReason CACompromiseInstance;
		internal static CRLReason AffiliationChangedInstance;
		internal static CRLReason SupersededInstance;
		internal static CRLReason CessationOfOperationInstance;
		internal static CRLReason CertificateHoldInstance;
		internal static CRLReason RemoveFromCrlInstance;
		internal static CRLReason PrivilegeWithdrawnInstance;
		internal static CRLReason AACompromiseInstance;
		/// <summary>
		/// Single Decoder shared through the DECODER property; it keeps no state between calls.
		/// </summary>
		internal static CRLReason.Decoder DecoderInstance;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureLoaded()
		{
		}
		
		public override int getValue()
		{
			// Returns the integer held by the Asn1Enumerated base, set through the constructor.
			return value;
		}
		
		public static CRLReason unspecified()
		{
			return UnspecifiedInstance;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.Type[] {typeof(com.garlabex.asn1j.runtime.Asn1InvalidEnumException)})]
		public static CRLReason valueOf(int _value)
		{
			// Maps a raw code to its shared instance. For example, 4 yields SupersededInstance,
			// while 7, -1 or 11 throw Asn1InvalidEnumException instead of creating a new object.
			switch (_value)
			{
				
				case 0: 
					return unspecified();
				
				case 1: 
					return keyCompromise();
				
				case 2: 
					return cACompromise();
				
				case 3: 
					return affiliationChanged();
				
				case 4: 
					return superseded();
				
				case 5: 
					return cessationOfOperation();
				
				case 6: 
					return certificateHold();
				
				case 8: 
					return removeFromCRL();
				
				case 9: 
					return privilegeWithdrawn();
				
				case 10: 
					return aACompromise();
				
				default: 
					throw new com.garlabex.asn1j.runtime.Asn1InvalidEnumException(_value);
			}
		}
		
		public static CRLReason keyCompromise()
		{
			return KeyCompromiseInstance;
		}
		
		public static CRLReason cACompromise()
		{
			return CACompromiseInstance;
		}
		
		public static CRLReason affiliationChanged()
		{
			return AffiliationChangedInstance;
		}
		
		public static CRLReason superseded()
		{
			return SupersededInstance;
		}
		
		public static CRLReason cessationOfOperation()
		{
			return CessationOfOperationInstance;
		}
		
		public static CRLReason certificateHold()
		{
			return CertificateHoldInstance;
		}
		
		public static CRLReason removeFromCRL()
		{
			return RemoveFromCrlInstance;
		}
		
		public static CRLReason privilegeWithdrawn()
		{
			return PrivilegeWithdrawnInstance;
		}
		
		public static CRLReason aACompromise()
		{
			return AACompromiseInstance;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.Type[] {typeof(com.garlabex.asn1j.runtime.Asn1Exception)})]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Checks the held value against the same allowed set as valueOf before delegating. An
			// instance built through the protected constructor with an unlisted value, such as 7,
			// throws here instead of being written.
			switch (value)
			{
				
				case 0: 
				case 1: 
				case 2: 
				case 3: 
				case 4: 
				case 5: 
				case 6: 
				case 8: 
				case 9: 
				case _AACOMPROMISE: 
					// The base encoder writes the value and its result is returned unchanged.
					return base.encode(buffer, @explicit);
				
				default: 
					throw new com.garlabex.asn1j.runtime.Asn1InvalidEnumException(value);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Writes the indentation for the nesting level, then one line made of the variable
			// name, table entry 0 and the name from toString.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(DisplayStrings[0]).append(toString()).toString());
		}
		
		public override string toString()
		{
			// Table indices do not follow code order. For example, code 3 reads entry 5 and code
			// 10 reads entry 3. Every unlisted value, including 7, gets entry 1 instead of
			// throwing.
			switch (value)
			{
				
				case 0: 
					return DisplayStrings[2];
				
				case 1: 
					return DisplayStrings[8];
				
				case 2: 
					return DisplayStrings[11];
				
				case 3: 
					return DisplayStrings[5];
				
				case 4: 
					return DisplayStrings[4];
				
				case 5: 
					return DisplayStrings[10];
				
				case 6: 
					return DisplayStrings[6];
				
				case 8: 
					return DisplayStrings[9];
				
				case 9: 
					return DisplayStrings[7];
				
				case 10: 
					return DisplayStrings[3];
				
				default: 
					return DisplayStrings[1];
			}
		}
		
		/// <summary>
		/// Stateless BER decoder that turns the decoded integer into a shared CRLReason instance.
		/// </summary>
		public class Decoder:java.lang.Object, com.garlabex.asn1j.runtime.Asn1BerDecoder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Decoder() : base()
			{
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Throws(new System.Type[] {typeof(com.garlabex.asn1j.runtime.Asn1Exception), typeof(System.IO.IOException)})]
			public virtual com.garlabex.asn1j.runtime.Asn1Type decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
			{
				// Going through valueOf means an unknown code fails with Asn1InvalidEnumException
				// rather than producing an instance that encode would later reject.
				return CRLReason.valueOf(buffer.decodeEnumValue(@explicit, implicitLength));
			}
		}
		
		/// <summary>
		/// Does no range check; only valueOf and encode validate the code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal CRLReason(int value_) : base(value_)
		{
		}
		
		static CRLReason()
		{
			// Runs first, before DisplayStrings and the instances are set up below.
			com.garlabex.asn1j.runtime.Asn1Enumerated.Initialize();
			// Twelve slots, one per index used by print and toString (0 through 11).
			string[] strings = new string[12];
			strings[0] = Unscramble("q\x001C=");
			strings[1] = Unscramble("");
			strings[2] = Unscramble("$On.?2H{7?5");
			strings[3] = Unscramble("0`^17!Sr33\"D");
			strings[4] = Unscramble("\"Tm;(\"Dy;>");
			strings[5] = Unscramble("0G{768@i75?bu?46Dy");
			strings[6] = Unscramble("2Do*37H~?.4ir2>");
			strings[7] = Unscramble("!St(3=Dz;\r8Uu:(0Vs");
			strings[8] = Unscramble(":Dd\x001D5<Qo178Rx");
			strings[9] = Unscramble("#Dp1,4go17\x0012sQ");
			strings[10] = Unscramble("2Dn-;%Hr0\x00157nm;(0Ut14");
			strings[11] = Unscramble("2`^17!Sr33\"D");
			// Published only after every slot is filled, so toString and print never see a partly
			// built table.
			DisplayStrings = strings;
			// Runs before any instance is constructed.
			com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodingKeys2.KeyHolder);
			// Each instance gets the code that its factory method and valueOf case expect, so the
			// switch tables and these assignments must change together.
			CRLReason.UnspecifiedInstance = new CRLReason(0);
			CRLReason.KeyCompromiseInstance = new CRLReason(1);
			CRLReason.CACompromiseInstance = new CRLReason(2);
			CRLReason.AffiliationChangedInstance = new CRLReason(3);
			CRLReason.SupersededInstance = new CRLReason(4);
			CRLReason.CessationOfOperationInstance = new CRLReason(5);
			CRLReason.CertificateHoldInstance = new CRLReason(6);
			CRLReason.RemoveFromCrlInstance = new CRLReason(8);
			CRLReason.PrivilegeWithdrawnInstance = new CRLReason(9);
			CRLReason.AACompromiseInstance = new CRLReason(_AACOMPROMISE);
			CRLReason.DecoderInstance = new CRLReason.Decoder();
		}
		
		/// <summary>
		/// XORs each character with a key picked by its position modulo 5, cycling through 81, 33,
		/// 29, 94, 90. For example, the character at index 6 uses 6 % 5 = 1, so key 33. Since XOR
		/// undoes itself, applying it twice gives back the input. An empty input leaves the loop
		/// body unrun.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					
					case 0: 
						key = 81;
						break;
					
					case 1: 
						key = 33;
						break;
					
					case 2: 
						key = 29;
						break;
					
					case 3: 
						key = 94;
						break;
					
					default: 
						key = 90;
						break;
					
				}
				chars[i] = (char) (chars[i] ^ key);
			}
			// Interning makes equal results share one string object.
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// Deserialization constructor; it passes the data to the base class and adds no checks, so
		/// the held value is not validated here.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected CRLReason(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>
		/// This and the following underscore-prefixed properties return the same shared instances
		/// as the matching factory methods.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		protected internal static CRLReason _unspecified
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return CRLReason.UnspecifiedInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		protected internal static CRLReason _keyCompromise
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return CRLReason.KeyCompromiseInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		protected internal static CRLReason _cACompromise
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return CRLReason.CACompromiseInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		protected internal static CRLReason _affiliationChanged
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return CRLReason.AffiliationChangedInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		protected internal static CRLReason _superseded
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return CRLReason.SupersededInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		protected internal static CRLReason _cessationOfOperation
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return CRLReason.CessationOfOperationInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		protected internal static CRLReason _certificateHold
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return CRLReason.CertificateHoldInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		protected internal static CRLReason _removeFromCRL
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return CRLReason.RemoveFromCrlInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		protected internal static CRLReason _privilegeWithdrawn
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return CRLReason.PrivilegeWithdrawnInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		protected internal static CRLReason _aACompromise
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return CRLReason.AACompromiseInstance;
			}
		}
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		public static CRLReason.Decoder DECODER
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return CRLReason.DecoderInstance;
			}
		}
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static string[] DisplayStrings;
	}
}
