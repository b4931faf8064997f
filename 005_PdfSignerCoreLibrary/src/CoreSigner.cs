/*
 * Signs a sample PDF with fixed card settings and records the outcome in a wsresult. Main reads
 * testdata\sample.pdf and fills an App. It then builds an Upgrade, which opens the card session
 * and logs in, and asks it for a timestamped ES_XL signature. When bytes come back it verifies
 * them, and a null result or a failed verification sets the error message.
 */
using PdfSignerCoreLibrary.DataTransferObjects;
using PdfSignerCoreLibrary.Signer.PAdES;
using System.IO;

namespace PdfSignerCoreLibrary
{
    public class wsresult
    {
        public wsresult()
        {
            success = true;
        }
        /// <summary>
        /// Durum
        /// </summary>
        public bool success { get; set; }

        /// <summary>
        /// Hata mesajı döner
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// Hata detayını döner
        /// </summary>
        public string detail { get; set; }

        /// <summary>
        /// İmzalanmış belgenin byte dizisi
        /// </summary>
        public byte[] signedDataAsByteArray { get; set; }

        /// <summary>
        /// Bu request tekrar tekrar yapılması mantıklı mı? True ise, mantıklıdır başarısız olabilir
        /// </summary>
        public bool retryAble { get; set; } = false;
    }

    public class Program
    {
        public static void Main(string[] args)
        {
            var result = new wsresult();
            var app = new App
            {
                INPUT_FILE = File.ReadAllBytes(@"testdata\sample.pdf"),
                PIN = "YOUR_PIN",
                BASEDIRSTATIC = "",
                SIGNATURECONFIGPATH = "",
                CARDNAME = "SAFENET",
                SLOTID = "0",
                CERTIFICATESERIAL = "3230512384",
                IS_TEST = "1",
                VALIDATE = "1"
            };
            // Parsed as (IS_TEST == "1") == false: "1" gives IS_QUALIFIED false, and any other
            // value, null included, gives true.
            app.IS_QUALIFIED = app.IS_TEST == "1" == false;
            var signer = new Upgrade(app);
            result.signedDataAsByteArray = signer.createAndReturnLT();

            // The null test short-circuits, so IsValid only ever sees bytes that signing actually
            // produced.
            if (result.signedDataAsByteArray == null || !signer.IsValid(result.signedDataAsByteArray))
            {
                result.message =
                    "Hata oluştu. Bu durumu teknik personele bildiriniz.";
            }

            System.Console.ReadKey();
        }
    }
}
