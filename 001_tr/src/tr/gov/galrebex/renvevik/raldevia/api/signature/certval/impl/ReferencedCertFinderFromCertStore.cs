/*
 * Looks up certificates in the local certificate store that match a search criteria object, for
 * use as a ReferencedCertificateFinder. find checks the criteria, createSearchTemplate copies the
 * digest, serial and subject key identifier into a store template, and locate runs the search. If
 * the regular certificate search finds nothing, locate searches the store's root certificates
 * instead, then closes its connection. Failures are logged, not rethrown, so results can be
 * partial, empty or null.
 */
using System;
using IKVM.Attributes;
using java.math;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval.impl
{
	public class ReferencedCertFinderFromCertStore : Object, ReferencedCertificateFinder
	{
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/signature/certval/CertificateSearchCriteria;)Ljava/util/List" +
			"<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		public virtual List find(CertificateSearchCriteria aCriteria)
		{
			// A null criteria is rejected before any store connection is opened.
			if (aCriteria == null)
			{
				throw new ArgErrorException(messages[5]);
			}
			return locate(createSearchTemplate(aCriteria));
		}

		/// <summary>
		/// Only fields the criteria actually supplies are set, so unset fields do not narrow the
		/// search. The digest value is copied whenever a digest algorithm is present, even if the
		/// value itself is null.
		/// </summary>
		public virtual CertificateSearchTemplate createSearchTemplate(CertificateSearchCriteria aCriteria)
		{
			CertificateSearchTemplate template = new CertificateSearchTemplate();
			if (aCriteria.getDigestAlg() != null)
			{
				template.setHashType(OzetTipi.fromDigestAlg(aCriteria.getDigestAlg()));
				template.setHash(aCriteria.getDigestValue());
			}
			BigInteger serialNo = aCriteria.getSerial();
			if (serialNo != null)
			{
				// toByteArray gives big-endian two's complement, so serial 255 becomes the two
				// bytes 0x00 0xFF, with a leading sign byte.
				template.setSerial(serialNo.toByteArray());
			}
			if (aCriteria.getSubjectKeyIdentifier() != null)
			{
				template.setSubjectKeyID(aCriteria.getSubjectKeyIdentifier());
			}
			return template;
		}

		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/infra/certstore/template/CertificateSearchTemplate;)Ljava/ut" +
			"il/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		protected internal virtual List locate(CertificateSearchTemplate aSearchTemplate)
		{
			try
			{
				// Each call opens its own store and closes it below, so no connection is shared
				// between calls.
				CertStore depo = new CertStore();
				List certList = new ArrayList();
				try
				{
					CertStoreCertificateOps ops = new CertStoreCertificateOps(depo);
					certList = ops.listCertificates(aSearchTemplate);
				}
				catch (CertStoreException ex)
				{
					// On failure certList stays the empty list, which sends control into the root
					// certificate fallback.
					logger.error(messages[4]);
					ex.printStackTrace();
				}
				// Root certificates are consulted only when the main search returned nothing.
				if (certList.isEmpty())
				{
					CertStoreRootCertificateOps rootOps = new CertStoreRootCertificateOps(depo);
					List storetRootList = new ArrayList();
					try
					{
						storetRootList = rootOps.listStoreRootCertificates(aSearchTemplate, null, null);
					}
					catch (CertStoreException ex3)
					{
						logger.error(messages[3], ex3);
					}
					for (Iterator iterator = storetRootList.iterator(); iterator.hasNext(); )
					{
						DepoKokSertifika rootCert = (DepoKokSertifika)iterator.next();
						try
						{
							// A root entry whose stored bytes fail to parse is logged and skipped,
							// so the remaining entries are still returned.
							ECertificate aCert = new ECertificate(rootCert.getValue());
							certList.add(aCert);
						}
						catch (RALDEVIAException ex5)
						{
							logger.warn(messages[0], ex5);
						}
					}
				}
				try
				{
					// A close failure is only logged, and the collected list is still returned.
					depo.closeConnection();
				}
				catch (CertStoreException ex6)
				{
					logger.error(messages[2], ex6);
				}
				return certList;
			}
			catch (CertStoreException ex2)
			{
				// A CertStoreException thrown outside the inner handlers, for example by the
				// CertStore or root ops constructors, makes locate return null rather than an
				// empty list.
				logger.error(messages[1], ex2);
			}
			return null;
		}

		static ReferencedCertFinderFromCertStore()
		{
			// Built once at class load. The log calls pick entries by their position, so the order
			// matters.
			messages = new string[]
			{
				Decode("\u0017k\u0007j02`Wd8Ţ`\u0016kt k\u0005q=5g\u001Cdt<b\u0002Ś &|\u0002i!!e\u0012kt;o\u0003dt<b\u0002Ś &"),
				Decode("\0k\u0005q=5g\u001Cdt7k\u0007j'&`\u0016%!?oĨĴ82c\u0016ať"),
				Decode("\u0010a\u0019k10z\u001Ej:sm\u0018p87`Pqt0b\u0018v17"),
				Decode("\0k\u0005q=5g\u001Cd82|Wi= z\u0012i1=g\u0005n1=.\u001Fd 2.\u0018i!Čz\u0002"),
				Decode("7k\u0007j02`Wv1!z\u001Ec=8o\u001Bd&sb\u001Ev 6b\u0012k=!e\u0012kt;o\u0003dt<b\u0002v &"),
				Decode("")
			};
			logger = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<ReferencedCertFinderFromCertStore>.Value);
		}

		public ReferencedCertFinderFromCertStore()
		{
		}

		/// <summary>
		/// XORs each character with a mask chosen by its index modulo 5, then interns the result.
		/// For example, index 7 gives 7 % 5 = 2, so the mask is 119.
		/// </summary>
		private static string Decode(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 83;
					break;
				case 1:
					mask = 14;
					break;
				case 2:
					mask = 119;
					break;
				case 3:
					mask = 5;
					break;
				default:
					mask = 84;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] messages;
	}
}
