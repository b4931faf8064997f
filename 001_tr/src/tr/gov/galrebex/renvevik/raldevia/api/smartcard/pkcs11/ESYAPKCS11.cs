using System;
using System.IO;
using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
    /// <summary>
    /// The card vendor's PIN, PUK, token and container functions, done here with standard PKCS#11
    /// calls on the card type's module. Each call answers a PKCS#11 return value (0 = CKR_OK). The module is found by the card's
    /// library name (lib&lt;name&gt;.so on the library path) and shares its sessions with the wrapper.
    /// </summary>
    public class ESYAPKCS11 : java.lang.Object
    {
        private const long CKU_SO = 0;
        private const long CKR_FUNCTION_NOT_SUPPORTED = 0x54;

        private readonly PKCS11 module;

        public ESYAPKCS11(string libName)
        {
            module = PKCS11.getInstance(ResolveLibrary(libName), null, null, false);
        }

        /// <summary>The module file for a library name: a path as is, else lib&lt;name&gt;.so (name.dll on Windows) in a folder of the library path.</summary>
        internal static string ResolveLibrary(string libName)
        {
            if (File.Exists(libName))
                return libName;
            bool windows = Path.DirectorySeparatorChar == '\\';
            string file = windows ? libName + ".dll" : "lib" + libName + ".so";
            string path = Environment.GetEnvironmentVariable(windows ? "PATH" : "LD_LIBRARY_PATH") ?? "";
            foreach (string dir in path.Split(Path.PathSeparator))
            {
                if (dir.Length == 0) continue;
                string candidate = Path.Combine(dir, file);
                if (File.Exists(candidate))
                    return candidate;
            }
            return file;
        }

        private static int Run(Action action)
        {
            try
            {
                action();
                return 0;
            }
            catch (PKCS11Exception ex)
            {
                return (int)ex.getErrorCode();
            }
        }

        private static char[] Chars(byte[] value, int length)
        {
            char[] chars = new char[length];
            for (int i = 0; i < length; i++) chars[i] = (char)value[i];
            return chars;
        }

        /// <summary>Changes the PIN of whoever is logged in on the session (the user PIN when nobody is).</summary>
        public virtual int changePassword(string aOldPass, string aNewPass, int aSessionID)
        {
            return Run(() => module.C_SetPIN(aSessionID, aOldPass.ToCharArray(), aNewPass.ToCharArray()));
        }

        /// <summary>Logs the security officer in with the SO PIN, changes it, and logs out.</summary>
        public virtual int setSOPin(byte[] aSOPin, int aSOPinLen, byte[] aNewSOPin, int aNewSOPinLen, int aSessionID)
        {
            char[] so = Chars(aSOPin, aSOPinLen), newSo = Chars(aNewSOPin, aNewSOPinLen);
            return Run(() =>
            {
                module.C_Login(aSessionID, CKU_SO, so);
                try { module.C_SetPIN(aSessionID, so, newSo); }
                finally { module.C_Logout(aSessionID); }
            });
        }

        /// <summary>Logs the security officer in and sets a new user PIN (C_InitPIN), then logs out.</summary>
        public virtual int changeUserPin(byte[] aSOPin, int aSOPinLen, byte[] aUserPin, int aUserPinLen, int aSessionID)
        {
            char[] so = Chars(aSOPin, aSOPinLen), user = Chars(aUserPin, aUserPinLen);
            return Run(() =>
            {
                module.C_Login(aSessionID, CKU_SO, so);
                try { module.InitPIN(aSessionID, user); }
                finally { module.C_Logout(aSessionID); }
            });
        }

        /// <summary>The PUK is the security officer's PIN here.</summary>
        public virtual int ChangePUK(byte[] aOldPUK, int aOldPUKLen, byte[] aNewPUK, int aNewPUKLen, int aSessionID, string libName)
        {
            return setSOPin(aOldPUK, aOldPUKLen, aNewPUK, aNewPUKLen, aSessionID);
        }

        /// <summary>Unblocking sets a new user PIN with the security officer's PIN (the PUK).</summary>
        public virtual int UnBlockPIN(byte[] aPUK, int aPUKLen, byte[] aUserPIN, int aUserPINLen, int aSessionID, string libName)
        {
            return changeUserPin(aPUK, aPUKLen, aUserPIN, aUserPINLen, aSessionID);
        }

        /// <summary>Initializes the token in the slot with the SO PIN and label, then sets the user PIN.</summary>
        public virtual int formatToken(string aSOpin, string aNewPIN, string aLabel, int slotID)
        {
            return Run(() =>
            {
                module.InitToken(slotID, aSOpin.ToCharArray(), aLabel);
                long session = module.C_OpenSession(slotID, 6L, null, null);
                try
                {
                    module.C_Login(session, CKU_SO, aSOpin.ToCharArray());
                    module.InitPIN(session, aNewPIN.ToCharArray());
                    module.C_Logout(session);
                }
                finally
                {
                    module.C_CloseSession(session);
                }
            });
        }

        /// <summary>Vendor containers have no standard PKCS#11 form.</summary>
        public virtual int setContainer(byte[] aContainerLabel, int aContainerLabelLen, int aSessionID, string libName)
        {
            return (int)CKR_FUNCTION_NOT_SUPPORTED;
        }

        /// <summary>Windows CSP import has no PKCS#11 form.</summary>
        public virtual int importCertificateAndKeyWithCSP(byte[] aKeyPair, int aKeyPairLen, int aKeyLen, string aScfname, int aScfnameLen, string aContextName, int aContextNameLen, byte[] aCertData, int aSignOrEnc)
        {
            return (int)CKR_FUNCTION_NOT_SUPPORTED;
        }
    }
}
