/*
 * Holds the shared state of one certificate check: the controller running it, the current path
 * validation result and the status info, all set by the constructor; the result and status can
 * later be replaced.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate
{
    internal class CertificateCheckContext : java.lang.Object
    {
        internal virtual PathValidationResult GetPathResult()
        {
            return PathResult;
        }

        /// <summary>
        /// Overwrites the stored result, so any code sharing this context reads the new value
        /// through GetPathResult.
        /// </summary>
        internal virtual void SetPathResult(PathValidationResult pathResult)
        {
            PathResult = pathResult;
        }

        internal virtual void SetStatusInfo(CertificateStatusInfo statusInfo)
        {
            this.StatusInfo = statusInfo;
        }
        internal PathValidationResult PathResult;
        internal CertificateStatusInfo StatusInfo;

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final)]
        internal CertificateController Controller;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CertificateCheckContext(CertificateController controller, PathValidationResult pathResult, CertificateStatusInfo statusInfo)
        {
            Controller = controller;
            PathResult = pathResult;
            this.StatusInfo = statusInfo;
        }
    }
}
