/*
 * Deprecated locale settings type for the xmlsignature namespace that subclasses the
 * signature-package LocaleConfig and adds nothing. It is built from a DOM element or from an
 * existing LocaleConfig.
 */
using System;
using System.Runtime.CompilerServices;
using java.util;
using org.w3c.dom;
using IKVM.Attributes;
using IKVM.Runtime;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	[Obsolete]
	[java.lang.Deprecated(new object[]
	{
		(byte)64,
		"Ljava/lang/Deprecated;"
	})]
	public class LocaleConfig : global::tr.gov.galrebex.renvevik.raldevia.api.signature.config.LocaleConfig
	{
		public static void EnsureTypeInitialized()
		{
		}

		public LocaleConfig(Element aElement) : base(aElement)
		{
		}

		// Passes the source's element to the base constructor instead of copying field values.
		public LocaleConfig(global::tr.gov.galrebex.renvevik.raldevia.api.signature.config.LocaleConfig lc) : base(lc.getElement())
		{
		}
	}
}
