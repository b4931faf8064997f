/*
 * Holds eight public BytePair slots that start out null. The class has no logic of its own, so
 * callers read and assign the fields directly.
 */
namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
    public class PSOParameters : java.lang.Object
    {
        public BytePair cds = null;
        public BytePair vds = null;
        public BytePair enc = null;
        public BytePair dec = null;
        public BytePair ccc = null;
        public BytePair vcc = null;
        public BytePair hash = null;
        public BytePair cer = null;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PSOParameters()
        {
            // Sets every slot to null, the same value the field initializers already give.
            this.cds = null;
            this.vds = null;
            this.enc = null;
            this.dec = null;
            this.ccc = null;
            this.vcc = null;
            this.hash = null;
            this.cer = null;
        }
    }
}
