/*
 * Collects certificates, CRLs and OCSP responses into three separate lists, skipping any item
 * already present. Each add overload checks only its own list with contains before appending. Each
 * list therefore keeps first-insertion order without duplicates, where sameness is whatever the
 * item type's equals says. The getters return the live lists, so changes made through them reach
 * this object and bypass the duplicate check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	public class UniqueCertRevInfo : java.lang.Object
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		private java.util.List certificates;

		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
		private java.util.List crls;

		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EOCSPResponse;>;")]
		private java.util.List ocspResponses;

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		public virtual java.util.List getCertificates()
		{
			return certificates;
		}

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
		public virtual java.util.List getCrls()
		{
			return crls;
		}

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EOCSPResponse;>;")]
		public virtual java.util.List getOcspResponses()
		{
			return ocspResponses;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UniqueCertRevInfo()
		{
			// The lists start empty rather than null, so the getters and add methods work straight
			// after construction.
			certificates = new java.util.ArrayList();
			crls = new java.util.ArrayList();
			ocspResponses = new java.util.ArrayList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void add(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate cert)
		{
			// contains is a linear scan, so adding n items costs about n squared comparisons.
			// Adding an equal certificate twice leaves one entry, and null is kept at most once
			// because ArrayList accepts it.
			if (!certificates.contains((object)cert))
			{
				certificates.add((object)cert);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void add(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL crl)
		{
			if (!crls.contains((object)crl))
			{
				crls.add((object)crl);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void add(tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse ocspResponse)
		{
			if (!ocspResponses.contains((object)ocspResponse))
			{
				ocspResponses.add((object)ocspResponse);
			}
		}
	}
}
