/*
 * Walks candidate issuer certificates for one subject certificate and keeps only those that
 * Find.isMatchingIssuer accepts. Sources are tried in this order: cached CA certificates looked up
 * by the subject's issuer name string, the user's initial certificate set, the find system's
 * trusted-certificate list, and then a finder source. _nextSource steps through that list, and
 * nextIteration repeats the base iteration until a candidate matches or the sources run out.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;

#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find
{
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/certificate/validation/find/ItemFinderIteration<Ltr/gov/" +
		 "galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
	public class CertificateFinderIteration : ItemFinderIteration
	{
		protected internal int mSourceIndex;
		protected internal tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate mSubject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateFinderIteration(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aSubject, ValidationSystem aValidationSystem)
		{
			// Starting at -1 makes the first _nextSource call select source 0.
			this.mSourceIndex = -1;
			this.mSubject = aSubject;
			_initSources(aValidationSystem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException")]
		public override bool nextIteration(ValidationSystem iDS)
		{
			MatchSystem matchSystem = iDS.getMatchSystem();
			while (true)
			{
				// Candidates that fail the issuer match are skipped by looping, and a false from
				// the base ends the walk.
				if (base.nextIteration(iDS))
				{
					if (!Find.isMatchingIssuer(matchSystem, this.mSubject, (tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate) this.mCurrentItem))
					{
						continue;
					}
					return true;
				}
				break;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void _initSources(ValidationSystem iDS)
		{
			// With a null subject no source is added, so the first _nextSource call returns false
			// because index 0 is not below size 0.
			if (this.mSubject == null)
				return;
			this.mSources.add((object)
			new ListItemSource(iDS.
			getCachedCACertificates(this.mSubject.getIssuer().stringValue())));
			this.mSources.add((object) new ListItemSource(iDS.getUserInitialCertificateSet()));
			this.mSources.add((object) new ListItemSource(iDS.getFindSystem().getTrustedCertificates()));
			this.mSources.add((object) new FinderCertificateSource(this.mSubject, iDS.getFindSystem().getCertificateFinders()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool _nextSource(ValidationSystem iDS)
		{
			int num = this.mSourceIndex;
			this.mSourceIndex = num + 1;
			// With four sources, calls return true for indices 0 to 3 and false from 4 on, and
			// mCurrentSource stays on the last source.
			if (this.mSourceIndex < this.mSources.size())
				this.mCurrentSource = (ItemSource)
				this.mSources.@get(this.mSourceIndex);
			return this.mSourceIndex < this.mSources.size();
		}
	}
}
