/*
 * Builds a signature package that must hold exactly one data entry and one signature container,
 * and reports XAdES as its format and qpm as its type. Each instance returns the same static
 * package info, new contents take their mimetype from Messages, and setContents checks both counts
 * after the base call.
 */
using tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model.signatures;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl
{

    public class ASiCSXAdESPackage : AbstractSignaturePackage
    {
        /// <summary>
        /// One shared instance for every package; it is internal and not readonly, so assemblies
        /// with internal access can replace it.
        /// </summary>
        internal static PackageInfo DefaultPackageInfo = new ASiCSPackageInfo();

        private static readonly string[] Messages = { "", "", "", "" };

        public static void WarmUp()
        {
        }

        public ASiCSXAdESPackage(Context context) : base(context)
        {
        }

        internal override PackageInfo GetPackageInfo()
        {
            return DefaultPackageInfo;
        }

        internal override PackageContents CreateContents()
        {
            PackageContents packageContents = new PackageContents();
            packageContents.setMimetype(Messages[3]);
            return packageContents;
        }

        public override void setContents(PackageContents packageContents)
        {
            base.setContents(packageContents);
            // The checks read the inherited contents after the base call has run; with two data
            // entries the message is Messages[0] followed by "2".
            if (contents.getDatas().size() != 1)
            {
                string text = Messages[0] + contents.getDatas().size();
                throw new SignatureRuntimeException(text);
            }
            if (contents.getContainers().size() != 1)
            {
                string text2 = Messages[1] + contents.getContainers().size();
                throw new SignatureRuntimeException(text2);
            }
        }

        protected internal override SignatureContainer createContainerImpl()
        {
            // The container is built over whatever contents are current when this is called.
            return new ASiCSignatures(context, contents);
        }

        internal override string GetPackageIdentifier()
        {
            return Messages[2];
        }

        public override PackageType getPackageType()
        {
            return PackageType.qpm;
        }

        public override SignatureFormat getSignatureFormat()
        {
            return SignatureFormat.XadesValue;
        }
    }
}
