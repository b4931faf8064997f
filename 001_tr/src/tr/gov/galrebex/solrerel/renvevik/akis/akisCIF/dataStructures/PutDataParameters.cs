/*
 * Keeps twenty-two public BytePair fields together in one object. The class has no methods beyond
 * its constructor and does no validation. Every field stays null until a caller assigns it, and
 * which fields get set, and what each pair holds, is left to the code that fills and reads the
 * object.
 */
namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
    public class PutDataParameters : java.lang.Object
    {
        /// <summary>
        /// Each field is independent of the others: assigning one does not touch any other, and a
        /// field left unassigned stays null.
        /// </summary>
        public BytePair flag1 = null;
        public BytePair flag2 = null;
        public BytePair cardTag = null;
        public BytePair configuration1 = null;
        public BytePair configuration2 = null;
        public BytePair flag3 = null;
        public BytePair bacErrorInfo = null;
        public BytePair userInfo = null;
        public BytePair AtsPrivateSpaceInfo = null;
        public BytePair configuration = null;
        public BytePair cardType = null;
        public BytePair applicationConfig = null;
        public BytePair copyright = null;
        public BytePair company = null;
        public BytePair applicationUnit = null;
        public BytePair configBytes = null;
        public BytePair setBaudRate = null;
        public BytePair cardSerialNumber = null;
        public BytePair cardRole = null;
        public BytePair currentDate = null;
        public BytePair atrOptionalBytes = null;
        public BytePair cardLabel = null;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PutDataParameters()
        {
            // Repeats the null defaults from the field initializers for all twenty-two fields, so
            // a new object never carries values.
            this.flag1 = null;
            this.flag2 = null;
            this.cardTag = null;
            this.configuration1 = null;
            this.configuration2 = null;
            this.flag3 = null;
            this.bacErrorInfo = null;
            this.userInfo = null;
            this.AtsPrivateSpaceInfo = null;
            this.configuration = null;
            this.cardType = null;
            this.applicationConfig = null;
            this.copyright = null;
            this.company = null;
            this.applicationUnit = null;
            this.configBytes = null;
            this.setBaudRate = null;
            this.cardSerialNumber = null;
            this.cardRole = null;
            this.currentDate = null;
            this.atrOptionalBytes = null;
            this.cardLabel = null;
        }
    }
}
