/*
 * Reports, as a SAX parse error, a required element that is missing from the XML input, quoting
 * the element name in the message.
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
	public class Asn1XmlSaxMisReqElemExc : SAXException
	{
		/// <summary>
		/// Puts the given name in single quotes between two fixed phrases, so an empty name still
		/// gives a readable message.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 143, 127, 13
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1XmlSaxMisReqElemExc(string str) : base(new StringBuffer().append("required element '").append(str).append("' not present").toString())
		{
		}

		/// <summary>
		/// Used by .NET serialization to rebuild the exception; it adds no state of its own.
		/// </summary>
		[HideFromJava]
		protected Asn1XmlSaxMisReqElemExc(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
