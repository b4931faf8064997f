/*
 * Each instance carries three byte key identifiers, set to 1, 2 and 3 in the constructor.
 */
using System;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class PassportKeyId : Object
	{
		internal byte ACTIVE_AUTH;

		internal byte BAC_ENC;

		internal byte BAC_MAC;

		public PassportKeyId()
		{
			ACTIVE_AUTH = 1;
			BAC_ENC = 2;
			BAC_MAC = 3;
		}
	}
}
