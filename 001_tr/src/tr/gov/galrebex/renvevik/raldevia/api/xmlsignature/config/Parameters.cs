/*
 * Holds two boolean flags read from an XML configuration element by parameter name through
 * getParamBoolean, with getters and setters for each. The parameter names are stored masked and
 * are unmasked once during static initialization by DecodeName. NameKey therefore has to be
 * declared before ParameterNames, since static initializers run in textual order.
 */
using java.util;
using org.w3c.dom;
using IKVM.Attributes;
using IKVM.Runtime;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	public class Parameters : BaseConfigElement
	{
		/// <summary>
		/// Cycled key for DecodeName; changing it changes every decoded parameter name.
		/// </summary>
		private static readonly int[] NameKey = { 102, 43, 83, 1, 99 };

		/// <summary>
		/// Index 0 feeds addTimestampValidationData and index 1 feeds
		/// writeReferencedValidationDataToFileOnUpgrade.
		/// </summary>
		private static readonly string[] ParameterNames = new string[]
		{
			DecodeName("ü°åÿ"),
			DecodeName("éºÿü°èÿ")
		};

		private bool writeReferencedValidationDataToFileOnUpgrade;
		private bool addTimestampValidationData;

		public static void EnsureTypeInitialized()
		{
		}

		public Parameters(Element aElement) : base(aElement)
		{
			this.writeReferencedValidationDataToFileOnUpgrade = getParamBoolean(ParameterNames[1]);
			addTimestampValidationData = getParamBoolean(ParameterNames[0]);
		}

		public virtual bool isWriteReferencedValidationDataToFileOnUpgrade()
		{
			return this.writeReferencedValidationDataToFileOnUpgrade;
		}

		/// <summary>
		/// Leaves both flags at false.
		/// </summary>
		public Parameters()
		{
		}

		public virtual bool isAddTimestampValidationData()
		{
			return addTimestampValidationData;
		}

		public virtual void setAddTimestampValidationData(bool aAddTimestampValidationData)
		{
			addTimestampValidationData = aAddTimestampValidationData;
		}

		public virtual void setWriteReferencedValidationDataToFileOnUpgrade(bool aWriteReferencedValidationDataToFileOnUpgrade)
		{
			this.writeReferencedValidationDataToFileOnUpgrade = aWriteReferencedValidationDataToFileOnUpgrade;
		}

		/// <summary>
		/// XORs character i with NameKey[i % 5], so the sixth character reuses key 102, and
		/// applying it twice restores the input.
		/// </summary>
		private static string DecodeName(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ NameKey[i % NameKey.Length]);
			}
			return string.Intern(new string(chars));
		}
	}
}
