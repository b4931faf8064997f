using System.Collections.Generic;

namespace torbeniaGlobals
{
    /// <summary>
    /// Whether a tax number is an e-invoice user (Globals.invoceEKType) and its receiver (PK) and
    /// sender (GB) aliases.
    /// </summary>
    public class CompanySELTATIAInformation
    {
        public int EKtypevalue;

        public List<gibaliases> receiveraliases = new List<gibaliases>();

        public List<gibaliases> senderaliases = new List<gibaliases>();
    }
}
