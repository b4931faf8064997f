// Stand-in for javax.smartcardio.CardException: a reader or card communication failure.
namespace javax.smartcardio
{
    [System.Serializable]
    public class CardException : java.lang.Exception
    {
        public CardException(string message) : base(message) { }
        public CardException(System.Exception cause) : base(cause) { }
        public CardException(string message, System.Exception cause) : base(message, cause) { }
        [IKVM.Attributes.HideFromJava]
        protected CardException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    /// <summary>Stand-in for javax.smartcardio.CardNotPresentException: no card in the reader.</summary>
    [System.Serializable]
    public class CardNotPresentException : CardException
    {
        public CardNotPresentException(string message) : base(message) { }
        public CardNotPresentException(string message, System.Exception cause) : base(message, cause) { }
        [IKVM.Attributes.HideFromJava]
        protected CardNotPresentException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
