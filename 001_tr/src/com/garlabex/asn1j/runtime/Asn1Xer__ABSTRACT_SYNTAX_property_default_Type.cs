/*
 * Bit string type whose XER decoding runs a SAX parse: decode takes an XMLReader passed as an
 * object, plus a system identifier or a stream, and parse wires a reusable handler into that
 * reader before parsing. getSaxHandler creates the handler lazily around this object and resets it
 * with Init(0) on each call, so one instance serves repeated decodes. Every constructor shown
 * either leaves the handler null and sets trimZeroBits or delegates to one that does. BER encode
 * and decode pass straight through to Asn1BitString, and XER encode only supplies a default
 * element name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.garlabex.asn1j.runtime
{
[Serializable]
public class Asn1Xer__ABSTRACT_SYNTAX_property_default_Type : com.garlabex.asn1j.runtime.Asn1BitString
{
	private const long serialVersionUID = 55L;
	
	[NonSerialized]
	private Asn1XerSaxHandler handler;
	
	public static void ClearStatics()
	{
	}
	
	[LineNumberTable(new byte[] {159, 183, 10, 231, 59, 231, 38})]
	public Asn1Xer__ABSTRACT_SYNTAX_property_default_Type(int i, byte[] barr)
		: base(i, barr)
	{
		this.handler = null;
		// trimZeroBits is set true here and in the other public constructors, either directly or
		// through delegation.
		this.trimZeroBits = true;
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
	[LineNumberTable(new byte[] {159, 167, 135, 231, 38, 231, 89, 231, 56, 231, 74, 249, 47, 226, 89, 225, 52, 241, 78})]
	private void  parse(object obj, org.xml.sax.InputSource inputsource)
	{
		// obj must be an org.xml.sax.XMLReader; any other type fails at this cast before any
		// parsing starts.
		org.xml.sax.XMLReader xmlreader = (org.xml.sax.XMLReader) obj;
		Asn1XerSaxHandler asn1xersaxhandler;
		try
		{
			asn1xersaxhandler = this.getSaxHandler();
			asn1xersaxhandler.setXMLElemName(null);
			xmlreader.setContentHandler(asn1xersaxhandler);
			xmlreader.setErrorHandler(asn1xersaxhandler);
			xmlreader.parse(inputsource);
		}
		catch (org.xml.sax.SAXException sAXException)
		{
			org.xml.sax.SAXException saxexception = sAXException;
			
			// SAX failures are rethrown as Asn1Exception built from the exception's string only,
			// so callers see one exception type and the original is not attached as a cause.
			throw new com.garlabex.asn1j.runtime.Asn1Exception(saxexception.toString());
		}
		return ;
	}
	
	[LineNumberTable(new byte[] {159, 147, 232, 71, 236, 82, 236, 57})]
	public virtual Asn1XerSaxHandler getSaxHandler()
	{
		if (this.handler == null)
			this.handler = new Asn1XmlSaxSimpleType(this);
		// Init(0) runs on every call, not only on creation, so a reused handler is reset before
		// each parse.
		this.handler.Init(0);
		return this.handler;
	}
	
	[LineNumberTable(new byte[] {159, 145, 232, 94, 231, 76, 135})]
	public Asn1Xer__ABSTRACT_SYNTAX_property_default_Type()
	{
		this.handler = null;
		this.trimZeroBits = true;
	}
	
	[LineNumberTable(new byte[] {159, 177, 237, 49})]
	public Asn1Xer__ABSTRACT_SYNTAX_property_default_Type(byte[] barr)
		: this(barr.Length * 8, barr)
	{
	}
	
	[LineNumberTable(new byte[] {159, 190, 233, 18, 231, 84, 39})]
	public Asn1Xer__ABSTRACT_SYNTAX_property_default_Type(bool[] barr)
		: base(barr)
	{
		this.handler = null;
		this.trimZeroBits = true;
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1ValueParseException"})]
	[LineNumberTable(new byte[] {159, 156, 233, 94, 231, 51, 231, 79})]
	public Asn1Xer__ABSTRACT_SYNTAX_property_default_Type(string str)
		: base(str)
	{
		this.handler = null;
		this.trimZeroBits = true;
	}
	
	[LineNumberTable(new byte[] {159, 152, 233, 96, 7, 167})]
	public Asn1Xer__ABSTRACT_SYNTAX_property_default_Type(java.util.BitSet bitset)
		: base(bitset)
	{
		this.handler = null;
		this.trimZeroBits = true;
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
	[LineNumberTable(new byte[] {159, 134, 66, 235, 45})]
	public override void  decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer asn1berdecodebuffer, bool flag, int i)
	{
		int j = flag ? 1 : 0;
		// The bool flag is turned into an int and back, so the base class gets the same flag and
		// length unchanged.
		base.decode(asn1berdecodebuffer, j != 0, i);
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
	[LineNumberTable(new byte[] {159, 139, 162, 201})]
	public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer asn1berencodebuffer, bool flag)
	{
		int i = flag ? 1 : 0;
		int j = base.encode(asn1berencodebuffer, i != 0);
		return j;
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
	[LineNumberTable(new byte[] {159, 171, 239, 44})]
	public override void  decode(object obj, string str)
	{
		// Under SAX, an InputSource built from a string treats it as a system identifier, a URI to
		// read from, not as the XML text itself.
		this.parse(obj, new org.xml.sax.InputSource(str));
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
	[LineNumberTable(new byte[] {159, 148, 15})]
	public override void  decode(object obj, java.io.InputStream inputstream)
	{
		this.parse(obj, new org.xml.sax.InputSource(inputstream));
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
	[LineNumberTable(new byte[] {159, 179, 234, 34, 234, 73})]
	public override void  encode(com.garlabex.asn1j.runtime.Asn1XerEncoder asn1xerencoder, string str)
	{
		// A null element name falls back to "BIT_STRING" before the base encoder writes the value.
		if (str == null)
			str = "BIT_STRING";
		base.encode(asn1xerencoder, str);
	}
	
	[HideFromJava]
	static Asn1Xer__ABSTRACT_SYNTAX_property_default_Type()
	{
		com.garlabex.asn1j.runtime.Asn1BitString.Warmup();
	}
	
	public const int  handles_invalid_encodings = 0;
	
	[HideFromJava]
	protected Asn1Xer__ABSTRACT_SYNTAX_property_default_Type(SerializationInfo P_0, StreamingContext P_1)
		: base(P_0, P_1)
	{
	}
}
}
