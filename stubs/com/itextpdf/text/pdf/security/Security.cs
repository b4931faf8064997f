// Stand-in for iText 5's com.itextpdf.text.pdf.security (TSAClient, ExternalSignatureContainer, MakeSignature, LtvTimestamp, LtvVerification), over iTextSharp.LGPLv2.Core; document timestamps and the DSS are written here.
using N = iTextSharp.text.pdf;

namespace com.itextpdf.text.pdf.security
{
	/// <summary>A timestamp authority: how large its tokens get, the digest it stamps, and a token for a digest.</summary>
	public interface TSAClient
	{
		int getTokenSizeEstimate();

		java.security.MessageDigest getMessageDigest();

		byte[] getTimeStampToken(byte[] aImprint);
	}

	/// <summary>Makes the whole signature container (CMS) for the signed byte ranges of a PDF.</summary>
	public interface ExternalSignatureContainer
	{
		byte[] sign(java.io.InputStream aData);

		void modifySigningDictionary(PdfDictionary aSignatureDictionary);
	}

	internal class ExternalContainerBridge : N.security.IExternalSignatureContainer
	{
		private readonly ExternalSignatureContainer mContainer;

		internal ExternalContainerBridge(ExternalSignatureContainer aContainer)
		{
			this.mContainer = aContainer;
		}

		public byte[] Sign(System.IO.Stream data)
		{
			return this.mContainer.sign(new java.io.InputStreamWrapper(data));
		}

		public void ModifySigningDictionary(N.PdfDictionary signDic)
		{
			this.mContainer.modifySigningDictionary(new PdfDictionary(signDic));
		}
	}

	public class MakeSignature : java.lang.Object
	{
		/// <summary>Signs the appearance's document with a container the caller makes; estimatedSize: room reserved for it, in bytes.</summary>
		public static void signExternalContainer(PdfSignatureAppearance aAppearance, ExternalSignatureContainer aContainer, int aEstimatedSize)
		{
			try
			{
				N.security.MakeSignature.SignExternalContainer(aAppearance.native, new ExternalContainerBridge(aContainer), aEstimatedSize);
			}
			finally
			{
				aAppearance.finish();
			}
		}
	}

	/// <summary>Document timestamps (a signature field whose contents are an RFC 3161 token over the document's byte ranges).</summary>
	public class LtvTimestamp : java.lang.Object
	{
		public static void timestamp(PdfSignatureAppearance aAppearance, TSAClient aTsa, string aSignatureName)
		{
			int contentEstimated = aTsa.getTokenSizeEstimate();
			N.PdfSignatureAppearance sap = aAppearance.native;
			if (aSignatureName != null)
			{
				sap.SetVisibleSignature(aSignatureName);
			}
			N.PdfSignature dic = new N.PdfSignature(N.PdfName.AdobePpklite, new N.PdfName("ETSI.RFC3161"));
			dic.Put(N.PdfName.TYPE, new N.PdfName("DocTimeStamp"));
			sap.CryptoDictionary = dic;
			System.util.NullValueDictionary<N.PdfName, int> exclusions = new System.util.NullValueDictionary<N.PdfName, int>();
			exclusions[N.PdfName.Contents] = contentEstimated * 2 + 2;
			sap.PreClose(exclusions);
			java.security.MessageDigest md = aTsa.getMessageDigest();
			System.IO.Stream data = sap.RangeStream;
			byte[] buffer = new byte[8192];
			int n;
			while ((n = data.Read(buffer, 0, buffer.Length)) > 0)
			{
				md.update(buffer, 0, n);
			}
			byte[] token = aTsa.getTimeStampToken(md.digest());
			if (token.Length > contentEstimated)
			{
				throw new java.io.IOException("timestamp token larger than the space reserved: " + token.Length);
			}
			byte[] padded = new byte[contentEstimated];
			System.Array.Copy(token, padded, token.Length);
			N.PdfDictionary update = new N.PdfDictionary();
			update.Put(N.PdfName.Contents, new N.PdfString(padded).SetHexWriting(true));
			sap.Close(update);
			aAppearance.finish();
		}
	}

	/// <summary>
	/// Collects validation data (certificates, CRLs, OCSP responses) per signature and writes it as the document
	/// security store (DSS, with a VRI entry per signature) of the stamper's incremental update.
	/// </summary>
	public class LtvVerification : java.lang.Object
	{
		private static readonly N.PdfName DSS = new N.PdfName("DSS");
		private static readonly N.PdfName VRI = new N.PdfName("VRI");
		private static readonly N.PdfName CERTS = new N.PdfName("Certs");
		private static readonly N.PdfName OCSPS = new N.PdfName("OCSPs");
		private static readonly N.PdfName CRLS = new N.PdfName("CRLs");
		private static readonly N.PdfName CERT = new N.PdfName("Cert");
		private static readonly N.PdfName OCSP = new N.PdfName("OCSP");
		private static readonly N.PdfName CRL = new N.PdfName("CRL");

		private readonly PdfStamper mStamper;
		private readonly System.Collections.Generic.List<System.Tuple<string, System.Collections.Generic.List<byte[]>, System.Collections.Generic.List<byte[]>, System.Collections.Generic.List<byte[]>>> mEntries =
			new System.Collections.Generic.List<System.Tuple<string, System.Collections.Generic.List<byte[]>, System.Collections.Generic.List<byte[]>, System.Collections.Generic.List<byte[]>>>();

		internal LtvVerification(PdfStamper aStamper)
		{
			this.mStamper = aStamper;
		}

		private static System.Collections.Generic.List<byte[]> ToList(java.util.Collection aItems)
		{
			System.Collections.Generic.List<byte[]> list = new System.Collections.Generic.List<byte[]>();
			if (aItems != null)
			{
				java.util.Iterator it = aItems.iterator();
				while (it.hasNext()) list.Add((byte[])it.next());
			}
			return list;
		}

		/// <summary>Adds the encoded OCSP responses, CRLs and certificates for the named signature.</summary>
		public virtual bool addVerification(string aSignatureName, java.util.Collection aOcsps, java.util.Collection aCrls, java.util.Collection aCerts)
		{
			this.mEntries.Add(System.Tuple.Create(aSignatureName, ToList(aOcsps), ToList(aCrls), ToList(aCerts)));
			return true;
		}

		private static string VriKey(N.AcroFields aFields, string aSignatureName)
		{
			N.PdfDictionary sig = aFields.GetSignatureDictionary(aSignatureName);
			byte[] contents = sig.GetAsString(N.PdfName.Contents).GetOriginalBytes();
			using (System.Security.Cryptography.SHA1 sha1 = System.Security.Cryptography.SHA1.Create())
			{
				return System.BitConverter.ToString(sha1.ComputeHash(contents)).Replace("-", "");
			}
		}

		private N.PdfIndirectReference AddStream(byte[] aBytes)
		{
			N.PdfStream stream = new N.PdfStream(aBytes);
			stream.FlateCompress();
			return this.mStamper.native.Writer.AddToBody(stream, false).IndirectReference;
		}

		private static void CopyArray(N.PdfDictionary aFrom, N.PdfName aKey, N.PdfArray aTo)
		{
			N.PdfArray old = aFrom == null ? null : aFrom.GetAsArray(aKey);
			if (old == null) return;
			for (int i = 0; i < old.Size; i++) aTo.Add(old[i]);
		}

		/// <summary>Writes the DSS: the entries of an earlier DSS are kept, the collected data is added.</summary>
		public virtual void merge()
		{
			N.PdfReader reader = this.mStamper.reader.native;
			N.PdfWriter writer = this.mStamper.native.Writer;
			N.PdfDictionary catalog = reader.Catalog;
			N.PdfDictionary oldDss = catalog.GetAsDict(DSS);
			N.PdfArray certs = new N.PdfArray();
			N.PdfArray ocsps = new N.PdfArray();
			N.PdfArray crls = new N.PdfArray();
			N.PdfDictionary vri = new N.PdfDictionary();
			CopyArray(oldDss, CERTS, certs);
			CopyArray(oldDss, OCSPS, ocsps);
			CopyArray(oldDss, CRLS, crls);
			N.PdfDictionary oldVri = oldDss == null ? null : oldDss.GetAsDict(VRI);
			if (oldVri != null)
			{
				foreach (N.PdfName key in oldVri.Keys) vri.Put(key, oldVri.Get(key));
			}
			N.AcroFields fields = reader.AcroFields;
			foreach (var entry in this.mEntries)
			{
				N.PdfDictionary sigVri = new N.PdfDictionary();
				N.PdfArray sigOcsps = new N.PdfArray(), sigCrls = new N.PdfArray(), sigCerts = new N.PdfArray();
				foreach (byte[] b in entry.Item2) { N.PdfIndirectReference r = this.AddStream(b); ocsps.Add(r); sigOcsps.Add(r); }
				foreach (byte[] b in entry.Item3) { N.PdfIndirectReference r = this.AddStream(b); crls.Add(r); sigCrls.Add(r); }
				foreach (byte[] b in entry.Item4) { N.PdfIndirectReference r = this.AddStream(b); certs.Add(r); sigCerts.Add(r); }
				if (sigOcsps.Size > 0) sigVri.Put(OCSP, writer.AddToBody(sigOcsps, false).IndirectReference);
				if (sigCrls.Size > 0) sigVri.Put(CRL, writer.AddToBody(sigCrls, false).IndirectReference);
				if (sigCerts.Size > 0) sigVri.Put(CERT, writer.AddToBody(sigCerts, false).IndirectReference);
				vri.Put(new N.PdfName(VriKey(fields, entry.Item1)), writer.AddToBody(sigVri, false).IndirectReference);
			}
			this.mEntries.Clear();
			N.PdfDictionary dss = new N.PdfDictionary();
			dss.Put(VRI, writer.AddToBody(vri, false).IndirectReference);
			if (certs.Size > 0) dss.Put(CERTS, writer.AddToBody(certs, false).IndirectReference);
			if (ocsps.Size > 0) dss.Put(OCSPS, writer.AddToBody(ocsps, false).IndirectReference);
			if (crls.Size > 0) dss.Put(CRLS, writer.AddToBody(crls, false).IndirectReference);
			catalog.Put(DSS, writer.AddToBody(dss, false).IndirectReference);
			// the catalog is part of the incremental update only once marked as changed (MarkUsed is not public in the library)
			System.Reflection.MethodInfo markUsed = typeof(N.PdfStamperImp).GetMethod("MarkUsed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new System.Type[] { typeof(N.PdfObject) }, null);
			markUsed.Invoke(writer, new object[] { catalog });
		}
	}
}
