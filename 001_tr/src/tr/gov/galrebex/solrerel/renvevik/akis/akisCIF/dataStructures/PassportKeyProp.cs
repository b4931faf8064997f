/*
 * Each instance holds two byte flags, DELETABLE as 0 and UNDELETABLE as 1.
 */
using System;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class PassportKeyProp : Object
	{
		internal byte DELETABLE;

		internal byte UNDELETABLE;

		public PassportKeyProp()
		{
			DELETABLE = 0;
			UNDELETABLE = 1;
		}
	}
}
