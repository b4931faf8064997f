using System;

using System.Collections.Generic;

using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find;

using ValidationSystem = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.ValidationSystem;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	/// <summary> Certificate path is built from these nodes.
	/// technically, it is doubly linked list similar to Java's LinkedList 
	/// </summary>
	/// <seealso cref="CertificatePath">
	/// </seealso>
	/// <seealso cref="CertificatePathBuilder">
	/// </seealso>
	public class CertificatePathNode : java.lang.Object
	{
		private CertificatePathNode m_Next;
		private CertificatePathNode m_Prev;
		private ECertificate m_Subject;
		private ECertificate m_Issuer;
		private CertificateFinderIteration m_IssuerIteration;
		
		/// <param name="aSubject">subject of this node
		/// </param>
		public CertificatePathNode(ECertificate aSubject, ValidationSystem aValidationSystem):this(aSubject, null, null, aValidationSystem)
		{
		}
		
		/// <summary>
		/// Only this link is set; the other node's previous link is not updated, so callers keep
		/// both directions in step.
		/// </summary>
		public virtual void  setNext(CertificatePathNode iNext)
		{
			this.m_Next = iNext;
		}
		
		public virtual void  setPrevious(CertificatePathNode iPrevious)
		{
			this.m_Prev = iPrevious;
		}
		
		public virtual CertificatePathNode previous()
		{
			return m_Prev;
		}
		
		public virtual ECertificate getSubject()
		{
			return m_Subject;
		}
		
		/// <returns> true if the issuer certificate has changed, false if no other issuer
		/// is found
		/// </returns>
		/// <throws>  RALDEVIAException </throws>
		public virtual bool iterateIssuer(ValidationSystem aValidationSystem, java.util.List aCurrentCertList)
		{
			// Each call resumes the same issuer search, so candidates already tried are not
			// offered again; after false, m_Issuer keeps the last candidate tried, which may
			// already be in the chain.
			while (m_IssuerIteration.nextIteration(aValidationSystem))
			{
				m_Issuer = (ECertificate) m_IssuerIteration.getCurrentItem();
				
				// A candidate already in aCurrentCertList is skipped, so the path cannot loop back
				// through a certificate it already holds.
				if (!aCurrentCertList.contains(m_Issuer))
					return true;
			}
			return false;
		}

		public virtual ECertificate getIssuer()
		{
			return m_Issuer;
		}

		public virtual CertificatePathNode next()
		{
			return m_Next;
		}

		/// <param name="aSubject">subject of this node
		/// </param>
		/// <param name="aPrevious">previous node
		/// </param>
		/// <param name="aNext">next node
		/// </param>
		/// <param name="aValidationSystem">Validation System
		/// </param>
		public CertificatePathNode(ECertificate aSubject, CertificatePathNode aPrevious, CertificatePathNode aNext, ValidationSystem aValidationSystem)
		{
			this.m_Subject = aSubject;
			this.m_Prev = aPrevious;
			this.m_Next = aNext;
			// The finder is initialized before the iteration is created, so every node runs this
			// step first.
			CertificateFinderIteration.InitializeCertificateFinder();
			// The issuer search is tied to the subject given at construction; setSubject does not
			// rebuild it, so setIssuerIteration must be called when the subject changes.
			this.m_IssuerIteration = new CertificateFinderIteration(this.m_Subject, aValidationSystem);
		}
		
		
		public virtual CertificateFinderIteration getIssuerIteration()
		{
			return m_IssuerIteration;
		}

		public virtual void  setSubject(ECertificate iSubject)
		{
			this.m_Subject = iSubject;
		}

		public virtual void  setIssuerIteration(CertificateFinderIteration iCFI)
		{
			m_IssuerIteration = iCFI;
		}
	}
}
