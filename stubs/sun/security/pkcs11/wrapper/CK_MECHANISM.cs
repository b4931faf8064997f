// Stand-in for sun.security.pkcs11.wrapper.CK_MECHANISM: the mechanism type and its parameter (null, byte[] or a params object).
namespace sun.security.pkcs11.wrapper
{
    public class CK_MECHANISM
    {
        public long mechanism;
        public object pParameter;

        public CK_MECHANISM() { }

        public CK_MECHANISM(long mechanism) { this.mechanism = mechanism; }

        public CK_MECHANISM(long mechanism, object pParameter)
        {
            this.mechanism = mechanism;
            this.pParameter = pParameter;
        }
    }
}
