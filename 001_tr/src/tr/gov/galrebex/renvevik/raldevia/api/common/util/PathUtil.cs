/*
 * Expands %NAME% tokens in a path with the values of environment variables, scanning from left to
 * right. A token whose variable is unset is left as written.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	using global::java.lang;

	public class PathUtil : global::java.lang.Object
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string getRawPath(string aPath)
		{
			if (aPath == null)
			{
				return null;
			}
			string text = aPath;
			int start = global::java.lang.String.instancehelper_indexOf(text, "%");
			while (start >= 0)
			{
				int end = global::java.lang.String.instancehelper_indexOf(text, "%", start + 1);
				// A lone % with no closing partner ends the scan and leaves the rest of the text
				// unchanged.
				if (end < 0)
				{
					break;
				}
				string name = global::java.lang.String.instancehelper_substring(text, start + 1, end);
				string value = global::java.lang.System.getenv(name);
				string token = global::java.lang.String.instancehelper_substring(text, start, end + 1);
				if (value == null)
				{
					value = token;
				}
				// replace also swaps every later copy of the same token, all with the same value.
				text = global::java.lang.String.instancehelper_replace(text, global::java.lang.CharSequence.Cast(token), global::java.lang.CharSequence.Cast(value));
				// Resuming after the inserted value stops a value that contains % from being
				// expanded again. For example, "%A%/x" with A=/u becomes "/u/x", and the search
				// resumes at index 2.
				start = global::java.lang.String.instancehelper_indexOf(text, "%", start + global::java.lang.String.instancehelper_length(value));
			}
			return text;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PathUtil()
		{
		}
	}
}
