/*
 * Defines a SAX exception that carries the XmlSigDetector that raised it, so code catching it
 * during parsing can reach that detector.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
  [global::System.Serializable]
  internal class XmlSigDetectionException : global::org.xml.sax.SAXException
  {
    /// <summary>
    /// Marked final for the Java view; it is assigned only once, in the private constructor.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
    internal XmlSigDetector Detector;
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal XmlSigDetectionException(XmlSigDetector detector, XmlSignatureHandler handler) : this(detector)
    {
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private XmlSigDetectionException(XmlSigDetector detector) : base()
    {
      this.Detector = detector;
    }
    /// <summary>
    /// Serialization constructor used when the exception is rebuilt from SerializationInfo; hidden
    /// from Java callers.
    /// </summary>
    [global::IKVM.Attributes.HideFromJava]
    protected XmlSigDetectionException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }
  }
}
