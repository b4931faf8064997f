/*
 * Provides helpers for XML signatures inside ASiC packages: one makes short hex identifiers, and
 * the others point reference resolution at the package contents. GenerateShortId hashes a fresh
 * java.rmi.server.UID and keeps the last eight hex digits. The two fixResolversConfig overloads
 * take either a signature container or an XML signature context. They drop the file and HTTP
 * resolver classes from the configured list and register a PackageContentResolver built from the
 * given contents. The main method only prints sample IDs.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.asic.util
{
	public class ASiCUtil : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GenerateShortId()
		{
			byte[] b;
			try
			{
				// Each call hashes a new UID string, so successive calls yield different digests.
				b = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.phu, java.lang.String.instancehelper_getBytes(new java.rmi.server.UID().toString()));
				// BigInteger reads the digest as signed two's complement, and abs() makes the hex
				// text sign-free, with no leading zeros.
				string c = new java.math.BigInteger(b).abs().toString(16);
				// Keeps the last eight hex digits, so "...3fa9c01b" becomes "3fa9c01b".
				string d = java.lang.String.instancehelper_substring(c, java.lang.String.instancehelper_length(c) - 8, java.lang.String.instancehelper_length(c));
				return d;
			}
			catch (System.Exception x_1)
			{
				// Exceptions that map to java.lang.Exception are wrapped in RuntimeException, and
				// any others are rethrown unchanged.
				java.lang.Exception x_2 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(x_1, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (x_2 == null)
				{
					throw;
				}
				java.lang.Exception e = x_2;
				throw new java.lang.RuntimeException(e);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void fixResolversConfig(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context xc, tr.gov.galrebex.renvevik.raldevia.api.asic.model.PackageContents contents)
		{
			// The list holds resolver classes rather than instances, and it is changed in place.
			java.util.List l = xc.getConfig().getResolversConfig().getResolvers();
			java.util.ArrayList m = new java.util.ArrayList();
			java.util.Iterator i = l.iterator();
			// Matches are gathered first and removed after the loop, because removing from the
			// list while iterating it would break the iterator.
			while (i.hasNext())
			{
				java.lang.Class o = (java.lang.Class)i.next();
				if (java.lang.Object.instancehelper_equals(o, ikvm.@internal.ClassLiteral<tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.FileResolver>.Value)
					|| java.lang.Object.instancehelper_equals(o, ikvm.@internal.ClassLiteral<tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver>.Value))
				{
					m.add(o);
				}
			}
			l.removeAll(m);
			// The package resolver is added to the context's resolver instances, which are
			// separate from the class list pruned above.
			xc.getResolvers().add(new tr.gov.galrebex.renvevik.raldevia.api.asic.core.PackageContentResolver(contents));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ASiCUtil()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void fixResolversConfig(tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureContainer sc, tr.gov.galrebex.renvevik.raldevia.api.asic.model.PackageContents contents)
		{
			object o = sc.getUnderlyingObject();
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context c;
			// Any underlying object that is not a SignedDocument is cast to XMLSignature, so other
			// types throw.
			if (o is tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.SignedDocument)
			{
				c = ((tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.SignedDocument)o).getContext();
			}
			else
			{
				c = ((tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature)o).getContext();
			}
			fixResolversConfig(c, contents);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			// Prints nine sample IDs for a manual check.
			java.lang.System.@out.println(GenerateShortId());
			java.lang.System.@out.println(GenerateShortId());
			java.lang.System.@out.println(GenerateShortId());
			java.lang.System.@out.println(GenerateShortId());
			java.lang.System.@out.println(GenerateShortId());
			java.lang.System.@out.println(GenerateShortId());
			java.lang.System.@out.println(GenerateShortId());
			java.lang.System.@out.println(GenerateShortId());
			java.lang.System.@out.println(GenerateShortId());
		}
	}
}
