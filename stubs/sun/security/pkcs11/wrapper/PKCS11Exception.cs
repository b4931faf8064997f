// Stand-in for sun.security.pkcs11.wrapper.PKCS11Exception: a PKCS#11 return value (CKR_*) raised as an exception.
namespace sun.security.pkcs11.wrapper
{
    [System.Serializable]
    public class PKCS11Exception : java.lang.Exception
    {
        protected internal long errorCode_;

        public PKCS11Exception(long errorCode)
            : base(NameOf(errorCode))
        {
            errorCode_ = errorCode;
        }

        /// <summary>The CKR_* name of the code, or the code in hex when the standard has no name for it.</summary>
        public override string getMessage()
        {
            return NameOf(errorCode_);
        }

        public virtual long getErrorCode()
        {
            return errorCode_;
        }

        [IKVM.Attributes.HideFromJava]
        protected PKCS11Exception(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        internal static string NameOf(long code)
        {
            Net.Pkcs11Interop.Common.CKR ckr = (Net.Pkcs11Interop.Common.CKR)(uint)code;
            if (code >= 0 && code <= uint.MaxValue && System.Enum.IsDefined(typeof(Net.Pkcs11Interop.Common.CKR), ckr))
                return ckr.ToString();
            return "0x" + code.ToString("X8");
        }
    }
}
