/*
 * Reports, as a SAX parse error, an XML element the decoder did not expect at that point, with the
 * element in the message.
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
	public class Asn1XmlSaxUnexpElemExc : SAXException
	{
		/// <summary>
		/// Appends the given text to a fixed prefix; a null argument shows up as the text null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 144, 63, 3
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1XmlSaxUnexpElemExc(string str) : base(new StringBuffer().append("unexpected XML element: ").append(str).toString())
		{
		}

		/// <summary>
		/// Used by .NET serialization to rebuild the exception from stored data; it forwards
		/// everything to the base class.
		/// </summary>
		[HideFromJava]
		protected Asn1XmlSaxUnexpElemExc(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
