// Stand-in for java.text.ParseException.
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace java.text
{
	[global::System.Serializable]
	public class ParseException : java.lang.Exception
	{
		private readonly int errorOffset;
		public ParseException(string s, int errorOffset) : base(s) { this.errorOffset = errorOffset; }
		[HideFromJava] protected ParseException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public virtual int getErrorOffset() { return errorOffset; }
	}
}
