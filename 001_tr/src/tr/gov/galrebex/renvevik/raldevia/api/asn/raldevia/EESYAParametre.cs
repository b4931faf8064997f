/*
 * Wraps one RALDEVIAParametre, a name paired with a byte value, and reads both back through
 * getters that return null for whichever field is unset.
 */
using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
using RALDEVIAParametre = tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAParametre;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.raldevia
{
	[Serializable()]
	public class EESYAParametre:BaseASNWrapper/*<RALDEVIAParametre>*/
	{
		public EESYAParametre(RALDEVIAParametre aObject):base(aObject)
		{
		}
		
		/// <summary>
		/// Builds the wrapper from encoded bytes by handing them to the base constructor together
		/// with an empty RALDEVIAParametre.
		/// </summary>
		public EESYAParametre(byte[] aBytes):base(aBytes, new RALDEVIAParametre())
		{
		}
		
		/// <summary>
		/// Creates a new parameter from a name and raw value instead of from an existing object or
		/// bytes.
		/// </summary>
		public EESYAParametre(System.String paramName, byte[] paramValue):base(new RALDEVIAParametre(paramName, paramValue))
		{
		}
		
		public virtual System.String getParamName()
		{
			// The null check lets a parameter with no name yield null rather than failing on the
			// missing field.
			if (((RALDEVIAParametre) mObject).paramName != null)
				return ((RALDEVIAParametre) mObject).paramName.value;
			else
				return null;
		}
		
		
		public virtual byte[] getParamValue()
		{
			if (((RALDEVIAParametre) mObject).paramValue != null)
				return ((RALDEVIAParametre) mObject).paramValue.value;
			else
				return null;
		}
	}
}
