// Stand-in for the IKVM runtime's metadata attributes (IKVM.Attributes): the decompiled code carries
// them as the Java compiler left them; here they only hold their arguments.
using System;

namespace IKVM
{
}

namespace IKVM.DotNet
{
}

namespace IKVM.Attributes
{
	[Flags]
	public enum Modifiers : ushort
	{
		Public = 0x0001,
		Private = 0x0002,
		Protected = 0x0004,
		Static = 0x0008,
		Final = 0x0010,
		Super = 0x0020,
		Synchronized = 0x0020,
		Volatile = 0x0040,
		Bridge = 0x0040,
		Transient = 0x0080,
		VarArgs = 0x0080,
		Native = 0x0100,
		Interface = 0x0200,
		Abstract = 0x0400,
		Strictfp = 0x0800,
		Synthetic = 0x1000,
		Annotation = 0x2000,
		Enum = 0x4000,
	}

	[Flags]
	public enum HideFromJavaFlags
	{
		All = -1,
		None = 0,
		Reflection = 1,
		StackTrace = 2,
		StackWalk = 4,
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class ModifiersAttribute : Attribute
	{
		public ModifiersAttribute(Modifiers modifiers) { Modifiers = modifiers; }
		public ModifiersAttribute(Modifiers modifiers, string name) { Modifiers = modifiers; Name = name; }
		public Modifiers Modifiers { get; }
		public string Name { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class HideFromJavaAttribute : Attribute
	{
		public HideFromJavaAttribute() { Flags = HideFromJavaFlags.All; }
		public HideFromJavaAttribute(HideFromJavaFlags flags) { Flags = flags; }
		public HideFromJavaFlags Flags { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class ThrowsAttribute : Attribute
	{
		public ThrowsAttribute(params string[] classes) { Classes = classes; }
		public ThrowsAttribute(params Type[] types) { Types = types; }
		public string[] Classes { get; }
		public Type[] Types { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class LineNumberTableAttribute : Attribute
	{
		public LineNumberTableAttribute(ushort line) { Line = line; }
		public LineNumberTableAttribute(params byte[] table) { Table = table; }
		public ushort Line { get; }
		public byte[] Table { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class SignatureAttribute : Attribute
	{
		public SignatureAttribute(string signature) { Signature = signature; }
		public string Signature { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class ImplementsAttribute : Attribute
	{
		public ImplementsAttribute(string[] interfaces) { Interfaces = interfaces; }
		public string[] Interfaces { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class InnerClassAttribute : Attribute
	{
		public InnerClassAttribute(string innerClassName, Modifiers modifiers) { InnerClassName = innerClassName; Modifiers = modifiers; }
		public string InnerClassName { get; }
		public Modifiers Modifiers { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class SourceFileAttribute : Attribute
	{
		public SourceFileAttribute(string file) { File = file; }
		public string File { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class EnclosingMethodAttribute : Attribute
	{
		public EnclosingMethodAttribute(string className, string methodName, string methodSignature)
		{
			ClassName = className; MethodName = methodName; MethodSignature = methodSignature;
		}
		public string ClassName { get; }
		public string MethodName { get; }
		public string MethodSignature { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class NonNestedOuterClassAttribute : Attribute
	{
		public NonNestedOuterClassAttribute(string outerClassName) { OuterClassName = outerClassName; }
		public string OuterClassName { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class NonNestedInnerClassAttribute : Attribute
	{
		public NonNestedInnerClassAttribute(string innerClassName) { InnerClassName = innerClassName; }
		public string InnerClassName { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class ClassNameAttribute : Attribute
	{
		public ClassNameAttribute(string name) { Name = name; }
		public string Name { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class OriginalExceptionAttribute : Attribute
	{
		public OriginalExceptionAttribute(Type type) { Type = type; }
		public Type Type { get; }
	}
}

namespace ikvm.lang
{
	/// <summary>Stand-in for IKVM's property marker: a Java getter published as a .NET property.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class PropertyAttribute : Attribute
	{
		public PropertyAttribute(string name) { Name = name; }
		public string Name { get; }
	}
}
