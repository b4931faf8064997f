using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	/// <summary>
	/// Entry point of the format-neutral facade: makes an empty signature container of a format, or reads one from a
	/// stream (of a given format, or of the format the stream turns out to hold). Each format's container class lives
	/// in its own part (PAdES here, CAdES in the CMS provider, XAdES in the XML provider) and is made with (Context).
	/// </summary>
	public class SignatureFactory : java.lang.Object
	{
		private static readonly string[] ContainerClasses =
		{
			"tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider.CMSContainer",
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.provider.XMLContainer",
			"tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContainer"
		};

		private SignatureFactory()
		{
		}

		/// <summary>An empty container of the format.</summary>
		public static SignatureContainer createContainer(SignatureFormat aFormat, Context aContext)
		{
			string className = ContainerClasses[aFormat.ordinal()];
			System.Type type = typeof(SignatureFactory).Assembly.GetType(className, false);
			if (type == null)
			{
				throw new SignatureRuntimeException(new NotSupportedException(aFormat.name()));
			}
			return (SignatureContainer)System.Activator.CreateInstance(type, new object[] { aContext });
		}

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public static SignatureContainer readContainer(SignatureFormat aFormat, java.io.InputStream aStream, Context aContext)
		{
			SignatureContainer container = createContainer(aFormat, aContext);
			container.read(aStream);
			return container;
		}

		/// <summary>Reads a container of whichever format recognises the stream's start.</summary>
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public static SignatureContainer readContainer(java.io.InputStream aStream, Context aContext)
		{
			byte[] content;
			try
			{
				content = StreamUtil.readAll(aStream);
			}
			catch (java.io.IOException ex)
			{
				throw new SignatureException(ex);
			}
			SignatureFormat[] formats = { SignatureFormat.PadesValue, SignatureFormat.XadesValue, SignatureFormat.CadesValue };
			foreach (SignatureFormat format in formats)
			{
				SignatureContainer container;
				try
				{
					container = createContainer(format, aContext);
				}
				catch (SignatureRuntimeException)
				{
					continue;
				}
				bool recognised;
				try
				{
					recognised = container.isSignatureContainer(new java.io.ByteArrayInputStream(content));
				}
				catch (SignatureException)
				{
					recognised = false;
				}
				if (recognised)
				{
					container.read(new java.io.ByteArrayInputStream(content));
					return container;
				}
			}
			throw new NotSupportedException("unknown signature format");
		}
	}
}
