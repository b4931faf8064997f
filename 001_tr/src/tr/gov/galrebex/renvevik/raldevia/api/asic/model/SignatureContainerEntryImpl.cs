/*
 * Pairs a signature container with the name it has inside an ASiC package, so the container can be
 * listed as a package document. Reading and writing go straight to the container, so one must be
 * set (through the two-argument constructor or setContainer) before read or write is called. The
 * name and the container can be replaced later without any check.
 */
using System;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;
using Object = java.lang.Object;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model
{
    [Implements(new[]
    {
        "tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.SignatureContainerEntry",
        "tr.gov.galrebex.renvevik.raldevia.api.asic.model.ASiCDocument"
    })]
    public class SignatureContainerEntryImpl : Object, SignatureContainerEntry, ASiCDocument
    {
        public virtual SignatureContainer getContainer()
        {
            return Container;
        }

        public virtual string getASiCDocumentName()
        {
            return EntryName;
        }

        [Throws(new string[]
        {
            "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
        })]
        public virtual void read(java.io.InputStream inputStream)
        {
            // Parsing is done wholly by the container; this entry adds no framing or name handling
            // around the stream.
            Container.read(inputStream);
        }

        [Throws(new string[]
        {
            "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
        })]
        public virtual void write(java.io.OutputStream outputStream)
        {
            Container.write(outputStream);
        }

        public virtual void setASiCDocumentName(string name)
        {
            EntryName = name;
        }

        public SignatureContainerEntryImpl(string aEntryName, SignatureContainer aContainer)
        {
            EntryName = aEntryName;
            Container = aContainer;
        }

        public virtual void setContainer(SignatureContainer aContainer)
        {
            Container = aContainer;
        }

        // Leaves both name and container null until they are set.
        public SignatureContainerEntryImpl()
        {
        }

        // Internal, so code elsewhere in the assembly can read or change it without going through
        // the setters.
        internal string EntryName;

        internal SignatureContainer Container;
    }
}
