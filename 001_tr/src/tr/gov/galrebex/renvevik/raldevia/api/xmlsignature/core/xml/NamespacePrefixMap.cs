#pragma warning disable 109
#pragma warning disable 1591
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.xml
{
	using System.Runtime.CompilerServices;
	
#if !COMPACT_FRAMEWORK
	using global::System.Reflection;
#endif
	
	using global::java.util;
	
	
	public class NamespacePrefixMap : global::java.lang.Object
	{
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		private global::java.util.Map prefixes;
		
		public static bool Initialized;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static readonly string[] defaultEntries;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ResetState()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPrefix(string aNamespaceURI)
		{
			if (prefixes.containsKey((object) aNamespaceURI))
			{
				return (string) (object) prefixes.get((object) aNamespaceURI);
			}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NamespacePrefixMap()
		{
			prefixes = new global::java.util.HashMap();
			this.AddDefaultPrefixes();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddDefaultPrefixes()
		{
			prefixes.put((object) defaultEntries[7], (object) defaultEntries[1]);
			prefixes.put((object) defaultEntries[0], (object) defaultEntries[2]);
			prefixes.put((object) defaultEntries[5], (object) defaultEntries[8]);
			prefixes.put((object) defaultEntries[4], (object) defaultEntries[9]);
			prefixes.put((object) defaultEntries[6], (object) defaultEntries[3]);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPrefix(string aNamespaceURI, string prefix)
		{
			prefixes.put((object) aNamespaceURI, (object) prefix);
		}
		
		static NamespacePrefixMap()
		{
			string[] entries = new string[10];
			entries[0] = Decode("\u0003+%O/Dp&HbE(b\u0011z\u00198~\r%[f~Gx\u0007;\"VrZnr");
			entries[1] = Decode("\u000F,");
			entries[2] = Decode("\u000F,8X$Z");
			entries[3] = Decode("\u0013>5ZfZk`");
			entries[4] = Decode("\u0003+%O/Dp$M|E:%L|E0#X:[nh\u000F&D)`\u0011&Emr");
			entries[5] = Decode("\u0003+%O/Dp&HbE(b\u0011z\u00198~\r%[n~\u000F!D'<Sq\u001866\u0012x\u0004-4\u001C");
			entries[6] = Decode("\u0003+%O/Dp$M|E:%L|E0#X:[nh\u000F&D)`\u0011!Enr");
			entries[7] = Decode("\u0003+%O/Dp&HbE(b\u0011z\u00198~\r%[o~\u000F,D'<Sq\u001866\u001C");
			entries[8] = Decode("\u000F,<Pg\u000E");
			entries[9] = Decode("\u0013>5Zf");
			defaultEntries = entries;
		}
		
		private static string Decode(string encoded)
		{
			char[] chars = global::java.lang.String.instancehelper_toCharArray(encoded);
			int index = 0;
			do
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 107;
						break;
					case 1:
						key = 95;
						break;
					case 2:
						key = 81;
						break;
					case 3:
						key = 63;
						break;
					default:
						key = 21;
						break;
				}
				chars[index] = (char) (chars[index] ^ key);
				index++;
			}
			while (chars.Length > index);
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
		}
	}
}
