/*
 * Defines four named constants as a Java-style enum built on java.lang.Enum through IKVM. The
 * static constructor creates each constant once, with ordinals 0 to 3 in creation order. Unlike
 * Algorithm, these constants carry no extra code, so ordinal() is their only number. The
 * properties return the shared instances, values() returns a fresh copy of the ordered array, and
 * valueOf resolves an exact constant name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/solrerel/renvevik/akis/akisCIF/dataStructures/AuthenticationType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	[Serializable]
	public sealed class AuthenticationType : java.lang.Enum
	{
		/// <summary>
		/// __Enum lists the same names in the same order, so each member's numeric value equals the
		/// ordinal of the matching constant.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			ROLE_AUTH_SM,
			ASYM_DEVICE_AUTH_SM,
			ASYM_DEVICE_AUTH_CDS,
			ASYM_DEVICE_AUTH_SM_CDS
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static AuthenticationType RoleAuthSmValue;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static AuthenticationType AsymDeviceAuthSmValue;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static AuthenticationType AsymDeviceAuthCdsValue;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static AuthenticationType AsymDeviceAuthSmCdsValue;

		/// <summary>
		/// Shared ordered array of all four constants; only clones of it leave the class.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		static AuthenticationType[] valuesArray;

		[LineNumberTable(new byte[] { 
			159, 153, 112, 112, 112, 240, 60
		})]
		static AuthenticationType()
		{
			// Creation order sets the ordinals, so reordering these lines changes ordinal()
			// results and breaks the match with __Enum.
			RoleAuthSmValue = new AuthenticationType("ROLE_AUTH_SM", 0);
			AsymDeviceAuthSmValue = new AuthenticationType("ASYM_DEVICE_AUTH_SM", 1);
			AsymDeviceAuthCdsValue = new AuthenticationType("ASYM_DEVICE_AUTH_CDS", 2);
			AsymDeviceAuthSmCdsValue = new AuthenticationType("ASYM_DEVICE_AUTH_SM_CDS", 3);
			valuesArray = new AuthenticationType[]{RoleAuthSmValue, AsymDeviceAuthSmValue, AsymDeviceAuthCdsValue, AsymDeviceAuthSmCdsValue};
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static AuthenticationType ROLE_AUTH_SM
		{
			[HideFromJava]
			get
			{
				return RoleAuthSmValue;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static AuthenticationType ASYM_DEVICE_AUTH_SM
		{
			[HideFromJava]
			get
			{
				return AsymDeviceAuthSmValue;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static AuthenticationType ASYM_DEVICE_AUTH_CDS
		{
			[HideFromJava]
			get
			{
				return AsymDeviceAuthCdsValue;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static AuthenticationType ASYM_DEVICE_AUTH_SM_CDS
		{
			[HideFromJava]
			get
			{
				return AsymDeviceAuthSmCdsValue;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()V")]
		[LineNumberTable(10)]
		private AuthenticationType(string name, int ordinal)
   : base(name, ordinal) {
			GC.KeepAlive(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(10)]
		public static AuthenticationType[] values()
		{
			// Returns a new array on each call, so edits to it do not affect valuesArray.
			return (AuthenticationType[])valuesArray.Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(10)]
		public static AuthenticationType valueOf(string name)
		{
			// Lookup is by exact, case-sensitive name; an unknown name makes
			// java.lang.Enum.valueOf throw IllegalArgumentException.
			return (AuthenticationType)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<AuthenticationType>.Value, name);
		}
	}
}
