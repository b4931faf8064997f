/*
 * Reports whether an XML stream holds a signature by running a SAX parse in which
 * XmlSignatureHandler may set a shared flag. External entities and external DTD loading are
 * switched off before parsing. A parse failure prints its stack trace and still returns the flag's
 * value. An XmlSigDetectionException is caught without printing.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	public class XmlSigDetector : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlSigDetector()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isSignature(java.io.InputStream stream)
		{
			// The flag starts false, so a stream that fails before the handler sets it is reported
			// as not a signature.
			java.util.concurrent.atomic.AtomicBoolean atomicBoolean = new java.util.concurrent.atomic.AtomicBoolean(false);
			try
			{
				javax.xml.parsers.SAXParserFactory factory = javax.xml.parsers.SAXParserFactory.newInstance();
				factory.setFeature("http://xml.org/sax/features/external-general-entities", false);
				factory.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
				factory.setFeature("http://apache.org/xml/features/nonvalidating/load-external-dtd", false);
				javax.xml.parsers.SAXParser sAXParser = factory.newSAXParser();
				sAXParser.parse(stream, new XmlSignatureHandler(this, atomicBoolean));
			}
			catch (Exception ex)
			{
				// If the exception has no Java form, the original is rethrown unchanged.
				java.lang.Exception exception = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (exception == null)
				{
					throw;
				}
				if (!(exception is XmlSigDetectionException))
				{
					java.lang.Throwable.instancehelper_printStackTrace(exception);
				}
			}
			// The flag is read after the try, so a value set before any exception is still
			// returned.
			return atomicBoolean.get();
		}
	}
}
