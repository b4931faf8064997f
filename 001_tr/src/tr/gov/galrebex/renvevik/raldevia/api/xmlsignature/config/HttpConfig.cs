/*
 * Deprecated HTTP settings type for the xmlsignature namespace. It subclasses the
 * signature-package HttpConfig and adds no behaviour of its own. An instance is built either from
 * a DOM element passed to the base constructor or by copying an existing signature HttpConfig's
 * values through the base setters.
 */
using System;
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
	public class HttpConfig : global::tr.gov.galrebex.renvevik.raldevia.api.signature.config.HttpConfig
	{
		// Empty body; calling it only forces the class's static initialization to run.
		public static void EnsureTypeInitialized()
		{
		}

		public HttpConfig(Element aElement) : base(aElement)
		{
		}

		// Copies credentials, timeout and proxy settings through the base getters and setters, so
		// any signature HttpConfig instance, including a subclass, can serve as the source.
		public HttpConfig(global::tr.gov.galrebex.renvevik.raldevia.api.signature.config.HttpConfig config)
		{
			setBasicAuthenticationPassword(config.getBasicAuthenticationPassword());
			setBasicAuthenticationUsername(config.getBasicAuthenticationUsername());
			setConnectionTimeoutInMilliseconds(config.getConnectionTimeoutInMilliseconds());
			setProxyHost(config.getProxyHost());
			setProxyPort(config.getProxyPort());
			setProxyPassword(config.getProxyPassword());
			setProxyUsername(config.getProxyUsername());
		}
	}
}
