/*
 * Wraps a CMS version number in an ASN wrapper and keeps six shared instances for the values 0
 * through 5. The static constructor first runs the base class's static setup, then builds each
 * shared instance once; the Version0 to Version5 properties only hand back those stored fields.
 * Any other number needs the public long constructor, which builds a new CMSVersion every time it
 * is called. The protected constructor passes serialization data straight to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using ikvm.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using InnerClass = IKVM.Attributes.InnerClassAttribute;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/CMSVersion;>;")]
	public class ECmsVersion : BaseASNWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECmsVersion(long value)		:base(new CMSVersion(value))
		{
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static ECmsVersion Version0
		{
			[HideFromJava]
			get
			{
				// Returns the field built in the static constructor, so every caller gets one
				// object rather than a new one per call.
				return Version0Instance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static ECmsVersion Version1
		{
			[HideFromJava]
			get
			{
				return Version1Instance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static ECmsVersion Version2
		{
			[HideFromJava]
			get
			{
				return Version2Instance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static ECmsVersion Version3
		{
			[HideFromJava]
			get
			{
				return Version3Instance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static ECmsVersion Version4
		{
			[HideFromJava]
			get
			{
				return Version4Instance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static ECmsVersion Version5
		{
			[HideFromJava]
			get
			{
				return Version5Instance;
			}
		}

		static ECmsVersion()
		{
			// Runs before the instances are built so the base class's statics are ready when each
			// new ECmsVersion reaches the base constructor.
			BaseASNWrapper.InitializeStatics();
			// Values map directly: Version0Instance wraps 0L, up to Version5Instance, which wraps
			// 5L.
			Version0Instance = new ECmsVersion(0L);
			Version1Instance = new ECmsVersion(1L);
			Version2Instance = new ECmsVersion(2L);
			Version3Instance = new ECmsVersion(3L);
			Version4Instance = new ECmsVersion(4L);
			Version5Instance = new ECmsVersion(5L);
		}

		[HideFromJava]
		protected ECmsVersion(SerializationInfo b, StreamingContext c)
			: base(b, c)
		{
		}

		/// <summary>
		/// Internal and writable, so Version0 returns whatever this field holds at the time of the
		/// call.
		/// </summary>
		internal static ECmsVersion Version0Instance;

		internal static ECmsVersion Version1Instance;

		internal static ECmsVersion Version2Instance;

		internal static ECmsVersion Version3Instance;

		internal static ECmsVersion Version4Instance;

		internal static ECmsVersion Version5Instance;
	}
}
