/*
 * Applies caller-supplied values to JVM system properties and jcifs configuration under keys read
 * from propertyNames, which the static constructor fills through Decode before any call can run.
 * The user name and password are stored in both places, while the host and port go only to system
 * properties.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 109


namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	public class ProxyUtil : java.lang.Object
	{
		public static void setProxyConfig(string aProxyHost, int aProxyPort, string aDomain, string aUserName, string aPassword)
		{
			jcifs.Config.registerSmbURLHandler();
			global::java.lang.System.setProperty(propertyNames[1], aProxyHost);
			// The port is stored as a plain decimal string, so 8080 becomes "8080".
			global::java.lang.System.setProperty(propertyNames[6], new global::java.lang.StringBuilder().append(aProxyPort).append("").toString());
			// A null domain, user name or password is skipped, so any value set earlier stays in
			// place.
			if (aDomain != null)
			{
				jcifs.Config.setProperty(propertyNames[8], aDomain);
			}
			if (aUserName != null)
			{
				jcifs.Config.setProperty(propertyNames[2], aUserName);
				global::java.lang.System.getProperties().put(propertyNames[3], aUserName);
			}
			if (aPassword != null)
			{
				jcifs.Config.setProperty(propertyNames[5], aPassword);
				global::java.lang.System.getProperties().put(propertyNames[4], aPassword);
			}
			jcifs.Config.setProperty(propertyNames[7], "3");
			try
			{
				// getProperty with a default keeps a value already configured and uses the local
				// host name only when none is set.
				jcifs.Config.setProperty(propertyNames[0], jcifs.Config.getProperty(propertyNames[0], global::java.net.InetAddress.getLocalHost().getHostName()));
			}
			catch (global::java.net.UnknownHostException ex)
			{
				global::java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
		}

		static ProxyUtil()
		{
			propertyNames = new string[]
			{
				Decode("\u000Bn*>\u001FOc&,\u000E\u0008b0v\u0004\u000E~76\r\u000Ch"),
				Decode("\ty7(B\u0011\u007F, \u0015)b0,"),
				Decode("\u000Bn*>\u001FO~.:B\u0002a*=\u0002\u0015#6+\t\u0013c\"5\t"),
				Decode("\ty7(B\u0011\u007F, \u00154~&*"),
				Decode(""),
				Decode(""),
				Decode("\ty7(B\u0011\u007F, \u00151b1,"),
				Decode("\u000Bn*>\u001FO~.:B\r`\07\u0001\u0011l71\u000E\u0008a*,\u0015"),
				Decode("\u000Bn*>\u001FO~.:B\u0002a*=\u0002\u0015#'7\u0001\0d-")
			};
		}

		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			// Each character is XORed with a mask picked by its index modulo 5; index 7 gives 7 %
			// 5 = 2, so mask 67.
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 97;
					break;
				case 1:
					mask = 13;
					break;
				case 2:
					mask = 67;
					break;
				case 3:
					mask = 88;
					break;
				default:
					mask = 108;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		private static string[] propertyNames;
	}
}
