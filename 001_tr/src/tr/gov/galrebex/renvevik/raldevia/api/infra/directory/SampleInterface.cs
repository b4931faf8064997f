/*
 * Supplies DirectoryInfo values from a table of nine strings that the static constructor builds
 * once by reversing a per-character XOR. The directoryType field is set by the constructors and
 * chooses which of two sets of host, user name and password the getters return. The port is the
 * same for both sets. Main builds a DirectoryBase from one fixed set and prints a label followed
 * by its isConnected result.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.infra.directory;
using System.Runtime.Versioning;
using System.Security.Permissions;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory
{
	public class SampleInterface : java.lang.Object, DirectoryInfo
	{
		static SampleInterface()
		{
		    // Every other member reads texts by fixed index from 0 to 8, so the order of these
		    // entries matters.
		    var array = new string[9];
		    array[0] = SampleInterface.Decode("rvuc\u001Dus~");
		    array[1] = SampleInterface.Decode("rvuc\u001Du");
		    array[2] = SampleInterface.Decode("\u0002'2>^&d\u0002>Z&'28Z:");
		    array[3] = SampleInterface.Decode("\r!2$K\"4#");
		    array[4] = SampleInterface.Decode("r}ty\u0019u|hg\u0006rrw");
		    array[5] = SampleInterface.Decode("r}ty\u0019u|hg\u0006rtp");
		    array[6] = SampleInterface.Decode("\"7?6I')/9h\"7?6\u0006-!2");
		    array[7] = SampleInterface.Decode(" *{\u0013A1!%#G1=f\u001AI-%!2Z");
		    array[8] = SampleInterface.Decode("!%!;I- /:\u0008.-ym");
			SampleInterface.texts = array;
		}

		/// <summary>
		/// XORs each character with a key that repeats every five positions. XOR undoes itself, so
		/// encoding and decoding are the same operation. For example, index 7 gives 7 % 5 = 2 and
		/// key 70. The result is interned, so equal decoded strings share one instance.
		/// </summary>
		private static string Decode(string text)
		{
		    char[] chars = java.lang.String.instancehelper_toCharArray(text);
		    for (int index = 0; index < chars.Length; index++)
		    {
		        int key;
		        switch (index % 5)
		        {
		            case 0:
		                key = 67;
		                break;
		            case 1:
		                key = 68;
		                break;
		            case 2:
		                key = 70;
		                break;
		            case 3:
		                key = 87;
		                break;
		            default:
		                key = 40;
		                break;
		        }
		        // The XOR result is an int, so it is cast back to char.
		        chars[index] = (char)(chars[index] ^ key);
		    }
		    return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeModule()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SampleInterface()
		{
			// With no argument, the first set of values (texts[2]) is chosen.
			this.directoryType = SampleInterface.texts[2];
		}

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] texts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SampleInterface(string aDir)
		{
		    // The result is texts[2] only when aDir equals texts[2] and DirectoryBase.h is false.
		    // In every other case, including a match while h is true, the code falls through to
		    // texts[3].
		    this.directoryType = SampleInterface.texts[2];
		    if (java.lang.String.instancehelper_equals(aDir, SampleInterface.texts[2]))
		    {
		        this.directoryType = SampleInterface.texts[2];
		        if (!DirectoryBase.h)
		        {
		            return;
		        }
		    }
		    this.directoryType = SampleInterface.texts[3];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getIP()
		{
		    // The comparison is by string value. Any directoryType other than texts[2] selects the
		    // second set.
		    if (java.lang.String.instancehelper_equals(this.directoryType, SampleInterface.texts[2]))
		    {
		        return SampleInterface.texts[5];
		    }
		    return SampleInterface.texts[4];
		}

		public virtual int getPort()
		{
			// 389 is the standard LDAP port and is returned for both types.
			return 389;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getUserName()
		{
		    if (java.lang.String.instancehelper_equals(this.directoryType, SampleInterface.texts[2]))
		    {
		        return SampleInterface.texts[6];
		    }
		    return SampleInterface.texts[7];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getUserPassword()
		{
		    if (java.lang.String.instancehelper_equals(this.directoryType, SampleInterface.texts[2]))
		    {
		        return SampleInterface.texts[1];
		    }
		    return SampleInterface.texts[0];
		}

		public virtual string getType()
		{
		    return this.directoryType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Main(string[] args)
		{
		    DirectoryBase.InitializeStatics();
		    // These arguments match what getIP, getUserName and getUserPassword return when the
		    // type is texts[2]. InitializeStatics runs before the DirectoryBase is constructed.
		    var directoryBase = new DirectoryBase(new StaticDirectoryInfo(SampleInterface.texts[5], 389, SampleInterface.texts[2], SampleInterface.texts[6], SampleInterface.texts[1]));
		    java.lang.System.@out.println(new java.lang.StringBuilder().append(SampleInterface.texts[8]).append(directoryBase.isConnected()).toString());
		}

		/// <summary>
		/// Set only by the constructors shown here. Because the field is internal, other code in
		/// the assembly can still change it.
		/// </summary>
		internal string directoryType;
	}
}
