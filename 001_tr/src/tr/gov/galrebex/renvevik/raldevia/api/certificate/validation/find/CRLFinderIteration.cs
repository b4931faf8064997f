/*
 * Walks candidate CRLs for one subject certificate, taken from three sources in a fixed order: the
 * user's initial CRL set, the checked CRLs in the CRL validation cache, then a finder source built
 * from the subject and the find system's CRL finders. The constructor builds that list once,
 * _nextSource steps through it, and nextIteration keeps advancing the base iteration until a CRL
 * passes Find.isMatcingCRL.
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
		 "galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
	public class CRLFinderIteration : ItemFinderIteration
	{
		/// <summary>
		/// Index of the current source in mSources; -1 means none is chosen yet, so the first
		/// _nextSource call picks index 0.
		/// </summary>
		private int mSourceIndex;
		private tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate mSubject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CRLFinderIteration(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aSubject, ValidationSystem aValidationSystem)
		{
			// mSubject must be set before _initSources, because the finder source is built from
			// it.
			this.mSubject = aSubject;
			this.mSourceIndex = -1;
			_initSources(aValidationSystem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException")]
		public override bool nextIteration(ValidationSystem iDS)
		{
			MatchSystem matchSystem = iDS.getMatchSystem();
			while (true)
			{
				// A false from the base ends the walk; a true leaves a candidate in mCurrentItem,
				// which is skipped when it does not match the subject.
				if (base.nextIteration(iDS))
				{
					if (!Find.isMatcingCRL(matchSystem, this.mSubject, (tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL) this.mCurrentItem))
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
			this.mSources.add((object) new ListItemSource(iDS.getUserInitialCRLSet()));
			this.mSources.add((object) new ListItemSource(iDS.getCRLValidationCache().getCheckedCRLs()));
			this.mSources.add((object) new FinderCRLSource(this.mSubject, iDS.getFindSystem().getCRLFinders()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool _nextSource(ValidationSystem iDS)
		{
			// With three sources, calls give indices 0, 1 and 2 and return true, then 3 and return
			// false without replacing mCurrentSource.
			int num = this.mSourceIndex;
			this.mSourceIndex = num + 1;
			if (this.mSourceIndex < this.mSources.size())
				this.mCurrentSource = (ItemSource) this.mSources.@get(this.mSourceIndex);
			return this.mSourceIndex < this.mSources.size();
		}
	}
}
