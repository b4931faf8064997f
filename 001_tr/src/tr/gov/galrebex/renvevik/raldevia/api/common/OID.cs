/*
 * Wraps an integer array as an identifier whose text form is built once by OIDUtil.concat when the
 * object is made. parse and fromURN get the array from OIDUtil, and hashCode and equals both work
 * from the cached text, so two instances with the same text compare equal.
 */
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.common
{
	public class OID : java.lang.Object
	{
		private int[] value;

		private string toStringRep;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OID(int[] aValue)
		{
			value = aValue;
			// This text is computed only here, so later changes to the array held or returned by
			// getValue leave toString, hashCode and equals unchanged.
			toStringRep = OIDUtil.concat(value);
		}

		public virtual int[] getValue()
		{
			return value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OID parse(string str)
		{
			return new OID(OIDUtil.parse(str));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OID fromURN(string str)
		{
			return new OID(OIDUtil.fromURN(str));
		}

		public override string toString()
		{
			return toStringRep;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			return java.lang.String.instancehelper_hashCode(toStringRep);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (obj != null)
			{
				if (obj is OID)
				{
					return java.lang.String.instancehelper_equals(toStringRep, java.lang.Object.instancehelper_toString(obj));
				}
			}
			return base.equals(obj);
		}
	}
}
