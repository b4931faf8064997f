/*
 * Describes a fixed set of rules for the OCF package type: the container is mandatory, while the
 * mimetype, manifest and metadata entries are optional, XAdES signatures are allowed, and CAdES
 * and multiple signature containers are not. Every getter returns a constant. The mimetype text is
 * built once, in the static constructor, by passing a literal through Decode, and getMimetype
 * returns that cached field.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo
{
	public class OCFPackageInfo : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo.PackageInfo
	{
		public OCFPackageInfo() : base()
		{
		}
		public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType getType()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.OcfValue;
		}
		public virtual string getMimetype()
		{
			return mimetype;
		}
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo.RequirementLevel getMimetypeRequirement()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo.RequirementLevel.OptionalLevel;
		}
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo.RequirementLevel getManifestRequirement()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo.RequirementLevel.OptionalLevel;
		}
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo.RequirementLevel getMetadataRequirement()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo.RequirementLevel.OptionalLevel;
		}
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo.RequirementLevel getContainerRequirement()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo.RequirementLevel.MandatoryLevel;
		}
		public virtual bool allowsCAdES()
		{
			return false;
		}
		public virtual bool allowsXAdES()
		{
			return true;
		}
		public virtual bool allowsMultipleSignatureContainers()
		{
			return false;
		}
		/// <summary>
		/// Runs before any member of the class is first used, so getMimetype never reads the field
		/// before it is assigned.
		/// </summary>
		static OCFPackageInfo()
		{
			mimetype = Decode("");
		}
		private static string Decode(string text)
		{
			char[] key = new char[] { (char)79, (char)124, (char)95, (char)110, (char)58 };
			char[] charArray = text.ToCharArray();
			// The key index wraps with the modulo: with five key characters, index 5 uses key[0]
			// again and index 7 uses key[2].
			for (int index = 0; index < charArray.Length; index++)
			{
				charArray[index] = unchecked((char)(charArray[index] ^ key[index % key.Length]));
			}
			// Interning returns the pooled instance, so equal results share one string reference.
			return string.Intern(new string(charArray));
		}
		private static readonly string mimetype;
	}
}
