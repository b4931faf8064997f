/*
 * Builds the class's text constants once, when the type is initialized. The static constructor
 * passes each encoded literal through DecodeText and stores the results in four string fields and
 * the DefaultArguments array. DecodeText undoes a per-character XOR whose key repeats every five
 * positions, then interns the result.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
    public partial class URI : java.lang.Object, java.io.Serializable.__Interface, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Runs once, before any static member of URI is used, so every field assigned here is
        /// filled before other code can read it.
        /// </summary>
        static URI()
        {
            saw = DecodeText("\\Ru(ZA@a66");
            sba = DecodeText("LPd");
            saz = DecodeText("J\"d3dMZb;:");
            sbb = DecodeText("\\Gl/1CQ");

            // The 39 slots are filled by fixed index, so a slot's position is its identity;
            // inserting or reordering entries shifts every later index.
            string[] entries = new string[39];
            entries[0] = DecodeText("HR");
            entries[1] = DecodeText("ISe<4H9+f{H\t9M+WLs\")\u0011M{\")WO:<n\u001F\t");
            entries[2] = DecodeText("\"/\u0015\\U8.\tZ_*8\u0015[T2/\u0003");
            entries[3] = DecodeText("\"/\u0015\\U8,\u001FWH>\"\u0019FH.3\rMS)\"\u001ASN/");
            entries[4] = DecodeText("\"/\u0015\\U8(\u0019WH.3\u000C]E.;\u0015\\U85\u0005AN");
            entries[5] = DecodeText("\"/\u0015AY/8\u0007WE58\u001BGS58\u000E");
            entries[6] = DecodeText("\"/\u0015\\U8-\u0005@N84\u000CMT(\"\u0002]I3");
            entries[7] = DecodeText("\"/\u0015\\U8;\u0018S]*8\u0004FE4)\u0018[T \"\u0003\\E7<\u001EZ");
            entries[8] = DecodeText("6\u0008/`cG\u000E>`s\t\u001Ajq{\t\u0013%f:\u0005\u0018ja\u007F\u0013]=z\u007F\t]:sn\u000F]#a:\t\u0008&~;");
            entries[9] = DecodeText("6\u0008/`cG\u000E>`s\t\u001Ajq{\t]%|v\u001E](w:\u0014\u0018>2|\u0008\u000Fjs:\0\u0018$wh\u000E\u001EjGH.\\");
            entries[10] = DecodeText("6\u0008/`cG\u000E>`s\t\u001Ajqu\t\t+{t\u0014]#|l\u0006\u0011#v:\u0004\u0015+`{\u0004\t/`;");
            entries[11] = DecodeText("\"/\u0015ZU4)\u0015S^#/\u000FAI83\u0005FE08\u0006^\\(/\u0007W^");
            entries[12] = DecodeText("\"/\u0015B[35\u0015QU))\u000B[T4\"\u0003\\L&1\u0003VE\".\tSJ\"\"\u0019WK28\u0004Q_");
            entries[13] = DecodeText("\"/\u0015B[35\u0015[T1<\u0006[^8>\u0002SH");
            entries[14] = DecodeText("");
            entries[15] = DecodeText("6\u0008/`cG\u000E>`s\t\u001Ajqu\t\t+{t\u0014]#|l\u0006\u0011#v:\u0004\u0015+`{\u0004\t/` ");
            entries[16] = DecodeText("");
            entries[17] = DecodeText("");
            entries[18] = DecodeText("");
            entries[19] = DecodeText("");
            entries[20] = DecodeText("$\u001C$|u\u0013])}t\u0014\t8gy\u0013]\u001F@SG\n#frG\u0013?~vH\u0018'bn\u001E]9qr\u0002\u0010/3");
            entries[21] = DecodeText("");
            entries[22] = DecodeText("");
            entries[23] = DecodeText("2\u000E/`s\t\u001B%2y\u0006\u0013$}nG\u001F/2i\u0002\tjer\u0002\u0013jzu\u0014\tj{iG\u0013?~vF");
            entries[24] = DecodeText("\"/\u0015AY/8\u0007WE!/\u0005_E)(\u0006^E4)\u0018[T ");
            entries[25] = DecodeText("\"/\u0015AY/8\u0007WE)2\u001EMY(3\u000C]H*<\u0004F");
            entries[26] = DecodeText("");
            entries[27] = DecodeText("\"/\u0015TH&:\u0015[T1<\u0006[^8>\u0002SH");
            entries[28] = DecodeText("\"/\u0015TH&:\u0015ER\"3\u0015B[35\u0015\\O+1");
            entries[29] = DecodeText("\"/\u0015TH&:\u0015TU5\"\rWT\"/\u0003QE2/\u0003");
            entries[30] = DecodeText("HS");
            entries[31] = DecodeText("HSd");
            entries[32] = DecodeText("HSe");
            entries[33] = DecodeText("HSd=");
            entries[34] = DecodeText("\"/\u0015Q[)3\u0005FE.3\u0003FE2/\u0003M_*-\u001EKE7<\u0018_I");
            entries[35] = DecodeText("IS");
            entries[36] = DecodeText("\"/\u0015\\U8.\tZ_*8\u0015[T8(\u0018[");
            entries[37] = DecodeText("\"/\u0015BU5)\u0015ER\"3\u0015ZU4)\u0015\\O+1");
            entries[38] = DecodeText("\"/\u0015[T1<\u0006[^8-\u0005@N");
            // The array is published only after every slot is set, so readers of DefaultArguments
            // never see a partly filled table.
            DefaultArguments = entries;
            l = false;
        }

        /// <summary>
        /// Applying the same XOR twice restores the input, so this routine both encodes and
        /// decodes; a literal must be produced with this exact five-value key to read back
        /// correctly.
        /// </summary>
        private static string DecodeText(string encoded)
        {
            char[] fd = encoded.ToCharArray();
            // Each character is handled on its own, so the output always has the same length as
            // the input and an empty input yields an empty result.
            for (int i = 0; i < fd.Length; i++)
            {
                int mask;
                // The key cycles by position; for example index 7 gives 7 % 5 = 2 and uses 74, and
                // index 10 wraps back to 103.
                switch (i % 5)
                {
                    case 0:
                        mask = 103;
                        break;
                    case 1:
                        mask = 125;
                        break;
                    case 2:
                        mask = 74;
                        break;
                    case 3:
                        mask = 18;
                        break;
                    default:
                        mask = 26;
                        break;
                }

                // XOR with a value below 128 changes only the low seven bits, so characters above
                // that range keep their high bits.
                fd[i] ^= (char)mask;
            }

            // Interning returns the pooled instance, so equal decoded texts share one reference.
            return string.Intern(new string(fd));
        }
    }
}
