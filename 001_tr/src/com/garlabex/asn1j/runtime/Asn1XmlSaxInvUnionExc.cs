/*
 * Reports, as a SAX parse error, XML content that matches none of a union's alternatives, naming
 * that content in the message.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using org.xml.sax;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1XmlSaxInvUnionExc : SAXException
	{
		/// <summary>
		/// Builds the message by appending the given text to a fixed prefix; Java's StringBuffer
		/// appends a null argument as the text null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 144, 63, 3
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1XmlSaxInvUnionExc(string str) : base(new StringBuffer().append("content does not match any union alternative: ").append(str).toString())
		{
		}

		/// <summary>
		/// Used by .NET serialization to rebuild the exception; it only passes the stored data to
		/// the base class.
		/// </summary>
		[HideFromJava]
		protected Asn1XmlSaxInvUnionExc(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
