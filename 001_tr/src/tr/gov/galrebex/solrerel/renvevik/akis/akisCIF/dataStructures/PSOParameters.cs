namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
    /// <summary>
    /// Groups one BytePair per security operation: signature, encryption, decryption, checksum,
    /// hash and certificate. A null field means no value has been set for that operation.
    /// </summary>
    public class PSOParameters : java.lang.Object
    {
        public BytePair ComputeDigitalSignature = null;
        public BytePair VerifyDigitalSignature = null;
        public BytePair Encipher = null;
        public BytePair dec = null;
        public BytePair ComputeCryptographicChecksum = null;
        public BytePair VerifyCryptographicChecksum = null;
        public BytePair hash = null;
        public BytePair Certificate = null;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PSOParameters()
        {
            this.ComputeDigitalSignature = null;
            this.VerifyDigitalSignature = null;
            this.Encipher = null;
            this.dec = null;
            this.ComputeCryptographicChecksum = null;
            this.VerifyCryptographicChecksum = null;
            this.hash = null;
            this.Certificate = null;
        }
    }
}
