// Stand-in for sun.security.pkcs11.wrapper.PKCS11: the Java PKCS#11 calls over Pkcs11Interop's LowLevelAPI81 (64-bit Unix CK_ULONG).
using System;
using System.Collections.Generic;
using Net.Pkcs11Interop.Common;
using N = Net.Pkcs11Interop.LowLevelAPI81;

namespace sun.security.pkcs11.wrapper
{
    public class PKCS11
    {
        private static readonly Dictionary<string, PKCS11> Instances = new Dictionary<string, PKCS11>();

        private readonly string pkcs11ModulePath;
        internal readonly N.Pkcs11Library Library;

        private PKCS11(string path, N.Pkcs11Library library)
        {
            pkcs11ModulePath = path;
            Library = library;
        }

        /// <summary>
        /// Loads the module at the path once per process and initializes it (a module that is
        /// already initialized is taken as it is). A module that cannot be loaded gives an I/O error.
        /// </summary>
        public static PKCS11 getInstance(string pkcs11ModulePath, string functionList, CK_C_INITIALIZE_ARGS pInitArgs, bool omitInitialize)
        {
            lock (Instances)
            {
                if (Instances.TryGetValue(pkcs11ModulePath, out PKCS11 existing))
                    return existing;
                N.Pkcs11Library library;
                try
                {
                    MapLibdl();
                    // Functions are looked up one by one: reading C_GetFunctionList's table crashes under Mono on arm64.
                    library = new N.Pkcs11Library(pkcs11ModulePath, false);
                }
                catch (Exception ex)
                {
                    throw new java.io.IOException("cannot load PKCS#11 module " + pkcs11ModulePath + ": " + ex.Message, ex);
                }
                PKCS11 p11 = new PKCS11(pkcs11ModulePath, library);
                if (!omitInitialize)
                {
                    N.CK_C_INITIALIZE_ARGS args = null;
                    if (pInitArgs != null)
                        args = new N.CK_C_INITIALIZE_ARGS { Flags = (ulong)pInitArgs.flags };
                    CKR rv = library.C_Initialize(args);
                    if (rv != CKR.CKR_OK && rv != CKR.CKR_CRYPTOKI_ALREADY_INITIALIZED)
                    {
                        library.Dispose();
                        throw new PKCS11Exception((long)rv);
                    }
                }
                Instances[pkcs11ModulePath] = p11;
                return p11;
            }
        }

        private static bool libdlMapped;

        [System.Runtime.InteropServices.DllImport("__Internal", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern void mono_dllmap_insert(IntPtr assembly, string dll, string func, string tdll, string tfunc);

        /// <summary>
        /// Pkcs11Interop loads modules through "libdl", which current glibc ships only as
        /// libdl.so.2; under Mono on Unix that name is mapped once before the first load.
        /// </summary>
        private static void MapLibdl()
        {
            if (libdlMapped || Type.GetType("Mono.Runtime") == null || Environment.OSVersion.Platform != PlatformID.Unix)
                return;
            libdlMapped = true;
            if (System.IO.File.Exists("/usr/lib/libdl.so") || System.IO.File.Exists("/lib/libdl.so"))
                return;
            mono_dllmap_insert(IntPtr.Zero, "libdl", null, "libdl.so.2", null);
        }

        public static PKCS11 getInstance(string pkcs11ModulePath, CK_C_INITIALIZE_ARGS pInitArgs, bool omitInitialize)
        {
            return getInstance(pkcs11ModulePath, null, pInitArgs, omitInitialize);
        }

        public virtual string toString()
        {
            return "Module name: " + pkcs11ModulePath;
        }

        public override string ToString()
        {
            return toString();
        }

        private static void Check(CKR rv)
        {
            if (rv != CKR.CKR_OK)
                throw new PKCS11Exception((long)rv);
        }

        private static long[] Longs(ulong[] values, ulong count)
        {
            long[] r = new long[(int)count];
            for (int i = 0; i < r.Length; i++) r[i] = (long)values[i];
            return r;
        }

        public virtual long[] C_GetSlotList(bool tokenPresent)
        {
            ulong count = 0;
            Check(Library.C_GetSlotList(tokenPresent, null, ref count));
            ulong[] slots = new ulong[count];
            Check(Library.C_GetSlotList(tokenPresent, slots, ref count));
            return Longs(slots, count);
        }

        public virtual CK_SLOT_INFO C_GetSlotInfo(long slotID)
        {
            N.CK_SLOT_INFO info = new N.CK_SLOT_INFO();
            Check(Library.C_GetSlotInfo((ulong)slotID, ref info));
            return new CK_SLOT_INFO
            {
                slotDescription = P11Values.Chars(info.SlotDescription),
                manufacturerID = P11Values.Chars(info.ManufacturerId),
                flags = (long)info.Flags
            };
        }

        public virtual CK_TOKEN_INFO C_GetTokenInfo(long slotID)
        {
            N.CK_TOKEN_INFO info = new N.CK_TOKEN_INFO();
            Check(Library.C_GetTokenInfo((ulong)slotID, ref info));
            return new CK_TOKEN_INFO
            {
                label = P11Values.Chars(info.Label),
                manufacturerID = P11Values.Chars(info.ManufacturerId),
                model = P11Values.Chars(info.Model),
                serialNumber = P11Values.Chars(info.SerialNumber),
                flags = (long)info.Flags,
                ulMaxPinLen = (long)info.MaxPinLen,
                ulMinPinLen = (long)info.MinPinLen
            };
        }

        public virtual long[] C_GetMechanismList(long slotID)
        {
            ulong count = 0;
            Check(Library.C_GetMechanismList((ulong)slotID, null, ref count));
            CKM[] mechanisms = new CKM[count];
            Check(Library.C_GetMechanismList((ulong)slotID, mechanisms, ref count));
            long[] r = new long[(int)count];
            for (int i = 0; i < r.Length; i++) r[i] = (long)mechanisms[i];
            return r;
        }

        /// <summary>Application data and notify callback are not passed to the module.</summary>
        public virtual long C_OpenSession(long slotID, long flags, object pApplication, CK_NOTIFY Notify)
        {
            ulong session = 0;
            Check(Library.C_OpenSession((ulong)slotID, (ulong)flags, IntPtr.Zero, IntPtr.Zero, ref session));
            return (long)session;
        }

        public virtual void C_CloseSession(long hSession)
        {
            Check(Library.C_CloseSession((ulong)hSession));
        }

        public virtual CK_SESSION_INFO C_GetSessionInfo(long hSession)
        {
            N.CK_SESSION_INFO info = new N.CK_SESSION_INFO();
            Check(Library.C_GetSessionInfo((ulong)hSession, ref info));
            return new CK_SESSION_INFO
            {
                slotID = (long)info.SlotId,
                state = (long)info.State,
                flags = (long)info.Flags,
                ulDeviceError = (long)info.DeviceError
            };
        }

        public virtual void C_Login(long hSession, long userType, char[] pPin)
        {
            byte[] pin = P11Values.PinBytes(pPin);
            Check(Library.C_Login((ulong)hSession, (CKU)(ulong)userType, pin, pin == null ? 0UL : (ulong)pin.Length));
        }

        public virtual void C_Logout(long hSession)
        {
            Check(Library.C_Logout((ulong)hSession));
        }

        public virtual long C_CreateObject(long hSession, CK_ATTRIBUTE[] pTemplate)
        {
            N.CK_ATTRIBUTE[] t = P11Values.ToNative(pTemplate);
            try
            {
                ulong handle = 0;
                Check(Library.C_CreateObject((ulong)hSession, t, (ulong)t.Length, ref handle));
                return (long)handle;
            }
            finally
            {
                P11Values.Free(t);
            }
        }

        public virtual void C_DestroyObject(long hSession, long hObject)
        {
            Check(Library.C_DestroyObject((ulong)hSession, (ulong)hObject));
        }

        /// <summary>Fills pValue of every entry of the template with the object's value; a refused attribute throws.</summary>
        public virtual void C_GetAttributeValue(long hSession, long hObject, CK_ATTRIBUTE[] pTemplate)
        {
            N.CK_ATTRIBUTE[] t = new N.CK_ATTRIBUTE[pTemplate.Length];
            for (int i = 0; i < t.Length; i++) t[i] = N.CkaUtils.CreateAttribute((ulong)pTemplate[i].type);
            Check(Library.C_GetAttributeValue((ulong)hSession, (ulong)hObject, t, (ulong)t.Length));
            try
            {
                for (int i = 0; i < t.Length; i++)
                    t[i].value = t[i].valueLen == 0 ? IntPtr.Zero : UnmanagedMemory.Allocate((int)t[i].valueLen);
                Check(Library.C_GetAttributeValue((ulong)hSession, (ulong)hObject, t, (ulong)t.Length));
                for (int i = 0; i < t.Length; i++)
                {
                    byte[] bytes = t[i].value == IntPtr.Zero ? new byte[0] : UnmanagedMemory.Read(t[i].value, (int)t[i].valueLen);
                    pTemplate[i].pValue = P11Values.FromNative(pTemplate[i].type, bytes);
                }
            }
            finally
            {
                P11Values.Free(t);
            }
        }

        public virtual void C_SetAttributeValue(long hSession, long hObject, CK_ATTRIBUTE[] pTemplate)
        {
            N.CK_ATTRIBUTE[] t = P11Values.ToNative(pTemplate);
            try
            {
                Check(Library.C_SetAttributeValue((ulong)hSession, (ulong)hObject, t, (ulong)t.Length));
            }
            finally
            {
                P11Values.Free(t);
            }
        }

        public virtual void C_FindObjectsInit(long hSession, CK_ATTRIBUTE[] pTemplate)
        {
            N.CK_ATTRIBUTE[] t = P11Values.ToNative(pTemplate ?? new CK_ATTRIBUTE[0]);
            try
            {
                Check(Library.C_FindObjectsInit((ulong)hSession, t, (ulong)t.Length));
            }
            finally
            {
                P11Values.Free(t);
            }
        }

        public virtual long[] C_FindObjects(long hSession, long ulMaxObjectCount)
        {
            ulong[] handles = new ulong[ulMaxObjectCount];
            ulong count = 0;
            Check(Library.C_FindObjects((ulong)hSession, handles, (ulong)ulMaxObjectCount, ref count));
            return Longs(handles, count);
        }

        public virtual void C_FindObjectsFinal(long hSession)
        {
            Check(Library.C_FindObjectsFinal((ulong)hSession));
        }

        public virtual void C_EncryptInit(long hSession, CK_MECHANISM pMechanism, long hKey)
        {
            N.CK_MECHANISM m = P11Values.ToNative(pMechanism);
            try { Check(Library.C_EncryptInit((ulong)hSession, ref m, (ulong)hKey)); }
            finally { P11Values.Free(ref m); }
        }

        /// <summary>Encrypts in[inOfs..inOfs+inLen) into out at outOfs; returns the number of bytes written.</summary>
        public virtual int C_Encrypt(long hSession, byte[] @in, int inOfs, int inLen, byte[] @out, int outOfs, int outLen)
        {
            byte[] data = Slice(@in, inOfs, inLen);
            byte[] result = new byte[outLen];
            ulong len = (ulong)outLen;
            Check(Library.C_Encrypt((ulong)hSession, data, (ulong)data.Length, result, ref len));
            Array.Copy(result, 0, @out, outOfs, (int)len);
            return (int)len;
        }

        public virtual void C_DecryptInit(long hSession, CK_MECHANISM pMechanism, long hKey)
        {
            N.CK_MECHANISM m = P11Values.ToNative(pMechanism);
            try { Check(Library.C_DecryptInit((ulong)hSession, ref m, (ulong)hKey)); }
            finally { P11Values.Free(ref m); }
        }

        public virtual int C_Decrypt(long hSession, byte[] @in, int inOfs, int inLen, byte[] @out, int outOfs, int outLen)
        {
            byte[] data = Slice(@in, inOfs, inLen);
            byte[] result = new byte[outLen];
            ulong len = (ulong)outLen;
            Check(Library.C_Decrypt((ulong)hSession, data, (ulong)data.Length, result, ref len));
            Array.Copy(result, 0, @out, outOfs, (int)len);
            return (int)len;
        }

        public virtual void C_SignInit(long hSession, CK_MECHANISM pMechanism, long hKey)
        {
            N.CK_MECHANISM m = P11Values.ToNative(pMechanism);
            try { Check(Library.C_SignInit((ulong)hSession, ref m, (ulong)hKey)); }
            finally { P11Values.Free(ref m); }
        }

        public virtual byte[] C_Sign(long hSession, byte[] pData)
        {
            ulong len = 0;
            Check(Library.C_Sign((ulong)hSession, pData, (ulong)pData.Length, null, ref len));
            byte[] signature = new byte[len];
            Check(Library.C_Sign((ulong)hSession, pData, (ulong)pData.Length, signature, ref len));
            return Slice(signature, 0, (int)len);
        }

        public virtual void C_VerifyInit(long hSession, CK_MECHANISM pMechanism, long hKey)
        {
            N.CK_MECHANISM m = P11Values.ToNative(pMechanism);
            try { Check(Library.C_VerifyInit((ulong)hSession, ref m, (ulong)hKey)); }
            finally { P11Values.Free(ref m); }
        }

        /// <summary>Returns normally when the signature holds; otherwise throws (CKR_SIGNATURE_INVALID...).</summary>
        public virtual void C_Verify(long hSession, byte[] pData, byte[] pSignature)
        {
            Check(Library.C_Verify((ulong)hSession, pData, (ulong)pData.Length, pSignature, (ulong)pSignature.Length));
        }

        public virtual long C_GenerateKey(long hSession, CK_MECHANISM pMechanism, CK_ATTRIBUTE[] pTemplate)
        {
            N.CK_MECHANISM m = P11Values.ToNative(pMechanism);
            N.CK_ATTRIBUTE[] t = P11Values.ToNative(pTemplate);
            try
            {
                ulong key = 0;
                Check(Library.C_GenerateKey((ulong)hSession, ref m, t, (ulong)t.Length, ref key));
                return (long)key;
            }
            finally
            {
                P11Values.Free(ref m);
                P11Values.Free(t);
            }
        }

        /// <summary>Returns { public key handle, private key handle }.</summary>
        public virtual long[] C_GenerateKeyPair(long hSession, CK_MECHANISM pMechanism, CK_ATTRIBUTE[] pPublicKeyTemplate, CK_ATTRIBUTE[] pPrivateKeyTemplate)
        {
            N.CK_MECHANISM m = P11Values.ToNative(pMechanism);
            N.CK_ATTRIBUTE[] pub = P11Values.ToNative(pPublicKeyTemplate);
            N.CK_ATTRIBUTE[] priv = P11Values.ToNative(pPrivateKeyTemplate);
            try
            {
                ulong pubKey = 0, privKey = 0;
                Check(Library.C_GenerateKeyPair((ulong)hSession, ref m, pub, (ulong)pub.Length, priv, (ulong)priv.Length, ref pubKey, ref privKey));
                return new long[] { (long)pubKey, (long)privKey };
            }
            finally
            {
                P11Values.Free(ref m);
                P11Values.Free(pub);
                P11Values.Free(priv);
            }
        }

        public virtual byte[] C_WrapKey(long hSession, CK_MECHANISM pMechanism, long hWrappingKey, long hKey)
        {
            N.CK_MECHANISM m = P11Values.ToNative(pMechanism);
            try
            {
                ulong len = 0;
                Check(Library.C_WrapKey((ulong)hSession, ref m, (ulong)hWrappingKey, (ulong)hKey, null, ref len));
                byte[] wrapped = new byte[len];
                Check(Library.C_WrapKey((ulong)hSession, ref m, (ulong)hWrappingKey, (ulong)hKey, wrapped, ref len));
                return Slice(wrapped, 0, (int)len);
            }
            finally
            {
                P11Values.Free(ref m);
            }
        }

        public virtual long C_UnwrapKey(long hSession, CK_MECHANISM pMechanism, long hUnwrappingKey, byte[] pWrappedKey, CK_ATTRIBUTE[] pTemplate)
        {
            N.CK_MECHANISM m = P11Values.ToNative(pMechanism);
            N.CK_ATTRIBUTE[] t = P11Values.ToNative(pTemplate);
            try
            {
                ulong key = 0;
                Check(Library.C_UnwrapKey((ulong)hSession, ref m, (ulong)hUnwrappingKey, pWrappedKey, (ulong)pWrappedKey.Length, t, (ulong)t.Length, ref key));
                return (long)key;
            }
            finally
            {
                P11Values.Free(ref m);
                P11Values.Free(t);
            }
        }

        /// <summary>Fills the whole buffer with random bytes from the token.</summary>
        public virtual void C_GenerateRandom(long hSession, byte[] randomData)
        {
            Check(Library.C_GenerateRandom((ulong)hSession, randomData, (ulong)randomData.Length));
        }

        public virtual void C_SetPIN(long hSession, char[] pOldPin, char[] pNewPin)
        {
            byte[] oldPin = P11Values.PinBytes(pOldPin), newPin = P11Values.PinBytes(pNewPin);
            Check(Library.C_SetPIN((ulong)hSession, oldPin, (ulong)oldPin.Length, newPin, (ulong)newPin.Length));
        }

        internal void InitPIN(long hSession, char[] pPin)
        {
            byte[] pin = P11Values.PinBytes(pPin);
            Check(Library.C_InitPIN((ulong)hSession, pin, (ulong)pin.Length));
        }

        /// <summary>C_InitToken with a label blank-padded to 32 bytes.</summary>
        internal void InitToken(long slotID, char[] pSoPin, string label)
        {
            byte[] pin = P11Values.PinBytes(pSoPin);
            byte[] padded = new byte[32];
            for (int i = 0; i < padded.Length; i++) padded[i] = (byte)' ';
            byte[] text = System.Text.Encoding.UTF8.GetBytes(label ?? "");
            Array.Copy(text, padded, Math.Min(text.Length, padded.Length));
            Check(Library.C_InitToken((ulong)slotID, pin, (ulong)pin.Length, padded));
        }

        private static byte[] Slice(byte[] data, int offset, int length)
        {
            byte[] r = new byte[length];
            Array.Copy(data, offset, r, 0, length);
            return r;
        }
    }
}
