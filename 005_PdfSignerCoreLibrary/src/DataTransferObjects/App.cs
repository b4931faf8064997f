/*
 * Carries the inputs of one signing request: document bytes, card PIN, card name, slot,
 * certificate serial and flags. TransferToJava copies each field into the App type of
 * tr.com.melvavik.signer.pades, the form that Upgrade and the card manager work with.
 */
namespace PdfSignerCoreLibrary.DataTransferObjects
{
    public class App
    {
        public byte[] INPUT_FILE;
        public string PIN;
        public string BASEDIRSTATIC;
        public string SIGNATURECONFIGPATH;
        public string CARDNAME;
        public string SLOTID;
        public string CERTIFICATESERIAL;
        public bool IS_QUALIFIED;
        public string IS_TEST;
        public string VALIDATE;

        /// <summary>
        /// Field-for-field mapping; a field added to this class has to be added to this initializer
        /// as well or it never reaches the signer.
        /// </summary>
        public tr.com.melvavik.signer.pades.App TransferToJava()
        {
            return new tr.com.melvavik.signer.pades.App()
            {
                BASEDIRSTATIC = this.BASEDIRSTATIC,
                CARDNAME = this.CARDNAME,
                CERTIFICATESERIAL = this.CERTIFICATESERIAL,
                INPUT_FILE = this.INPUT_FILE,
                IS_QUALIFIED = this.IS_QUALIFIED,
                IS_TEST = this.IS_TEST,
                PIN = this.PIN,
                SIGNATURECONFIGPATH = this.SIGNATURECONFIGPATH,
                SLOTID = this.SLOTID,
                VALIDATE = this.VALIDATE
            };
        }
    }
}
