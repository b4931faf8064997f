/*
 * Canonicalizes XML signature transform input with a C14n algorithm chosen by URI: an input stream
 * is read fully to bytes, while a DOM node list is canonicalized as an XPath node set, and either
 * result is returned as a byte stream. Failures inside are wrapped in XMLSignatureException, and
 * any other input type gets its own exception. acceptsAlgorithm only checks that the URI resolves
 * to a C14n method.
 */
#pragma warning disable 109
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms
{
	using System;
	using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.c14n;
	using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

	/// <summary>
	/// C14n Transformer
	/// <p>
	/// Canonicalizes an octet stream or an XPath node set with the requested C14n algorithm
	/// </summary>
	public class C14nTransformer : global::java.lang.Object, Transformer
	{
		/// <summary>
		/// Built once at class load; transform uses indexes 0 to 4 for debug and exception text.
		/// </summary>
		private static readonly string[] messages = new string[]
		{
			Decode("'lq!1ddq>*0-q!;!av=+h-l'%!7?"),
			Decode("0\u007F~ ,\"bm#q!\u007Fm!-\u0005}o\"&-cx\u001A0"),
			Decode("\u0007<+ "),
			Decode("'bq!1!i%n"),
			Decode("0\u007F~ ,\"bm#q-~Q!+\u0005}o\"6'l}\":\u0002bm")
		};

		private static readonly org.slf4j.Logger logger =
			org.slf4j.LoggerFactory.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(C14nTransformer).TypeHandle));

		/// <summary>
		/// Input kinds this transformer declares it accepts: a node set or the same type it
		/// returns.
		/// </summary>
		private static readonly java.util.List expectedTypes =
			java.util.Arrays.asList(new object[] { DataType.NodeSetType, DataType.rem });

		public C14nTransformer()
		{
		}

		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// The key repeats every five characters by position, so index 7 takes case 2 and
				// index 10 takes case 0.
				switch (i % 5)
				{
					case 0:
						key = 68;
						break;
					case 1:
						key = 13;
						break;
					case 2:
						key = 31;
						break;
					case 3:
						key = 78;
						break;
					default:
						key = 95;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		public virtual java.io.InputStream transform(object aObject, string aAlg, object[] aParams, org.w3c.dom.Element aElement, string aBaseURI)
		{
			try
			{
				// Resolved before the type check, so an unknown algorithm fails inside the try and
				// is wrapped even for unsupported input.
				Canonicalizer canonicalizer = Canonicalizer.getInstance(aAlg);
				if (aObject is java.io.InputStream)
				{
					byte[] bytes = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document.toByteArray((java.io.InputStream)aObject);
					byte[] canonicalized = canonicalizer.canonicalize(bytes);
					return new java.io.ByteArrayInputStream(canonicalized);
				}

				if (aObject is org.w3c.dom.NodeList)
				{
					org.w3c.dom.NodeList nodes = (org.w3c.dom.NodeList)aObject;
					// Checking first skips building the message when debug logging is off.
					if (logger.isDebugEnabled())
					{
						logger.debug(messages[0] + nodes.getLength());
					}

					byte[] result = canonicalizer.canonicalizeXPathNodeSet(nodes);
					if (logger.isDebugEnabled())
					{
						// Passes 255 as the limit to StringUtil.substring.
						logger.debug(messages[3] + StringUtil.substring(result, 255));
					}

					return new java.io.ByteArrayInputStream(result);
				}
			}
			catch (java.lang.Exception ex)
			{
				throw new XMLSignatureException(ex, messages[1], new object[] { messages[2], aObject });
			}

			// Reached only when the input is neither a stream nor a node list.
			throw new XMLSignatureException(messages[4], new object[] { messages[2], java.lang.Object.instancehelper_getClass(aObject) });
		}

		/// <summary>
		/// Forwards to the public virtual method, so subclass overrides also apply through the
		/// interface.
		/// </summary>
		object Transformer.transform(object aObject, string aAlg, object[] aParams, org.w3c.dom.Element aElement, string aBaseURI)
		{
			return transform(aObject, aAlg, aParams, aElement, aBaseURI);
		}

		public virtual java.util.List expectedDataTypes()
		{
			return expectedTypes;
		}

		public virtual DataType returnType()
		{
			return DataType.rem;
		}

		public virtual bool acceptsAlgorithm(string aAlgorithmURI)
		{
			try
			{
				// The resolved method is discarded; only an UnknownAlgorithmException yields
				// false, and any other exception propagates.
				C14nMethod.resolve(aAlgorithmURI);
				return true;
			}
			catch (UnknownAlgorithmException)
			{
				return false;
			}
		}
	}
}
