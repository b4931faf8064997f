/*
 * Reads a ZIP-based package into a PackageContents object by sorting each ZIP entry on its name.
 * Entries whose names fall outside one prefix are kept as signable data. Entries inside it are
 * parsed as a manifest, metadata, container info, ASiC manifests or signature containers, and any
 * name that matches no check (other than z[0]) raises an exception. Every name compared comes from
 * the string table z, which is built once in the static constructor.
 */
using java.io;
using java.lang;
using java.util;
using java.util.zip;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model.asicmanifest;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model.signatures;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.util
{
	public class ASiCReader : Object
	{
		/// <summary>
		/// Built in the static constructor and read by index only; entries 5, 8 and 10 are console
		/// output or a property key rather than entry names.
		/// </summary>
		private static readonly string[] z;

		static ASiCReader()
		{
			string[] encoded = new string[]
			{
				"\u0007w\u001BF_\u0003|\t(",
				"9[(i\u0013>G=b",
				"\u0007w\u001BF_\u0003|\t(\u0011%\\;f\u001B$W=)\n'^",
				"\u000Ba&D?+\\&a\u00179F",
				"\u0007w\u001BF_\u0003|\t",
				"t\u0012",
				"",
				"",
				"\u001F\\$i\u001D=\\oa\u001B&Won\u001CjS=d\u001A#D*=R",
				"'[\"b\u00063B*",
				" S9f\\#]as\u001F:V&u",
				"\u001E\u0008\u0013J3yn.w\u001BgS<n\u0011\u0016F*t\u00068W<h\u00078Q*t.>W<s\\+A&d",
				"",
				"",
				""
			};
			z = new string[encoded.Length];
			for (int i = 0; i < encoded.Length; i++)
			{
				z[i] = Decode(encoded[i]);
			}
		}

		private static string Decode(string value)
		{
			int[] key = new int[] { 74, 50, 79, 7, 114 };
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// The five-value key repeats, so the character at index 7 is XORed with key[2];
				// string.Intern then returns the pooled instance of the result.
				chars[i] = (char)(chars[i] ^ key[i % key.Length]);
			}
			return string.Intern(new string(chars));
		}

		public virtual PackageContents read(File file, Context context)
		{
			PackageContents @object = new PackageContents();
			@object.setInputFile(file);
			try
			{
				// The ZipFile is stored on the result and is not closed here, because each
				// SignableZipEntry created below keeps it so the entry's bytes can be read later.
				ZipFile zipFile = new ZipFile(file);
				@object.setZipFile(zipFile);
				Enumeration enumeration = zipFile.entries();
				while (enumeration.hasMoreElements())
				{
					ZipEntry zipEntry = (ZipEntry)enumeration.nextElement();
					string name = zipEntry.getName();
					InputStream inputStream = zipFile.getInputStream(zipEntry);
					java.lang.System.@out.println(new StringBuilder().append(z[5]).append(name).ToString());
					if (name.Equals(z[9]))
					{
						byte[] data = StreamUtil.readAll(inputStream);
						// Encoding.Default is used, so the mimetype text depends on the platform's
						// default encoding.
						@object.setMimetype(System.Text.Encoding.Default.GetString(data));
						continue;
					}
					// The order of checks matters: the mimetype entry is matched first, so it
					// never becomes data, and only names under z[4] reach the checks after this
					// one.
					if (!name.StartsWith(z[4], System.StringComparison.Ordinal))
					{
						@object.getDatas().add((object)new SignableZipEntry(zipFile, zipEntry));
						continue;
					}
					if (name.Equals(z[6], System.StringComparison.OrdinalIgnoreCase))
					{
						Manifest manifest = new Manifest(inputStream);
						@object.setManifest(manifest);
						continue;
					}
					if (name.Equals(z[7], System.StringComparison.OrdinalIgnoreCase))
					{
						OCFMetadata oCFMetadata = new OCFMetadata(inputStream);
						@object.setMetadata(oCFMetadata);
						continue;
					}
					if (name.Equals(z[2], System.StringComparison.OrdinalIgnoreCase))
					{
						ContainerInfo containerInfo = new ContainerInfo(inputStream);
						@object.setContainerInfo(containerInfo);
						continue;
					}
					if (name.StartsWith(z[0], System.StringComparison.Ordinal) && name.Contains(z[3]))
					{
						ASiCManifest aSiCManifest = new ASiCManifest();
						aSiCManifest.read(inputStream);
						aSiCManifest.setASiCDocumentName(name);
						@object.getAsicManifests().add((object)aSiCManifest);
						continue;
					}
					if (name.StartsWith(z[0], System.StringComparison.Ordinal) && name.Contains(z[1]))
					{
						// setData goes to the clone, so each signature container gets its own
						// DeferredSignable and the caller's context is left unchanged.
						Context entryContext = context.clone();
						entryContext.setData(new DeferredSignable());
						SignatureContainerEntryImpl signatureContainerEntryImpl = SignaturesFactory.readSignatureContainer(entryContext, @object, inputStream, name);
						@object.getContainers().add((object)signatureContainerEntryImpl);
						continue;
					}
					if (!name.Equals(z[0]))
					{
						string message = new StringBuilder().append(z[8]).append(name).ToString();
						throw new RuntimeException(message);
					}
				}
			}
			catch (System.Exception ex)
			{
				// This also catches the RuntimeException for an unrecognised entry; anything that
				// maps to a Java exception is wrapped in SignatureRuntimeException, and a null
				// mapping rethrows the original.
				Exception mapped = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				throw new SignatureRuntimeException(mapped);
			}
			return @object;
		}

		/// <summary>
		/// Prints a system property, reads the package at the fixed path z[13], prints it, and
		/// writes it back out to z[11].
		/// </summary>
		public static void main(string[] args)
		{
			java.lang.System.@out.println(java.lang.System.getProperty(z[10]));
			java.lang.System.@out.println();
			string pathname = z[13];
			ASiCReader aSiCReader = new ASiCReader();
			PackageContents packageContents = aSiCReader.read(new File(pathname), new Context());
			java.lang.System.@out.println((object)packageContents);
			packageContents.write(new FileOutputStream(z[11]));
		}

		public ASiCReader()
		{
		}
	}
}
