/*
 * Lets PdfName satisfy java.lang.Comparable by casting the untyped compareTo argument to PdfName
 * and forwarding it to the typed overload.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using IKVM.Attributes;

namespace com.itextpdf.text.pdf
{
    [Serializable]
    [Signature("Lcom/itextpdf/text/pdf/PdfObject;Ljava/lang/Comparable<Lcom/itextpdf/text/pdf/PdfName;>;")]
    [Implements(new string[] { "java.lang.Comparable" })]
    public partial class PdfName : PdfObject, java.lang.Comparable
    {
        // Hidden from editor browsing so callers see the typed overload, which alone decides the
        // ordering returned here.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(71)]
        public virtual int compareTo(object obj)
        {
            // A non-PdfName argument makes this cast throw InvalidCastException before any
            // comparison runs, while null passes through unchanged.
            return compareTo((PdfName)obj);
        }
    }
}
