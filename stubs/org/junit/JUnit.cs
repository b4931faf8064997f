// Stand-in for the JUnit 4 pieces the product names: the @Test marker, Assert.assertEquals, and the types its present rule/runner interfaces mention.
namespace org.junit
{
	/// <summary>Marks a JUnit test method (the sample program's test classes carry it).</summary>
	[global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = false)]
	public sealed class TestAttribute : global::System.Attribute
	{
		public TestAttribute() { }
	}

	/// <summary>JUnit's assertions; a failure throws java.lang.AssertionError as JUnit does.</summary>
	public class Assert : java.lang.Object
	{
		protected Assert() { }

		public static void assertEquals(long expected, long actual)
		{
			if (expected != actual)
			{
				throw new java.lang.AssertionError("expected:<" + expected + "> but was:<" + actual + ">");
			}
		}
	}
}

namespace org.junit.runners.model
{
	/// <summary>One runnable step of a test (JUnit's Statement); only named by TestRule/MethodRule here.</summary>
	public abstract class Statement : java.lang.Object
	{
		public abstract void evaluate();
	}

	/// <summary>A test method as JUnit's runner sees it; only named by MethodRule here.</summary>
	public class FrameworkMethod : java.lang.Object
	{
	}
}

namespace org.junit.runner
{
	/// <summary>Names a test or suite (JUnit's Description); only named by the rule interfaces here.</summary>
	public class Description : java.lang.Object
	{
	}
}

namespace org.junit.runner.manipulation
{
	/// <summary>Chooses which tests run (JUnit's Filter); only named by Filterable here.</summary>
	public abstract class Filter : java.lang.Object
	{
	}

	/// <summary>Orders tests (JUnit's Sorter); only named by Sortable here.</summary>
	public class Sorter : java.lang.Object
	{
	}

	[global::System.Serializable]
	public class NoTestsRemainException : java.lang.Exception
	{
		public NoTestsRemainException() { }
	}
}
