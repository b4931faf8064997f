// Part of the sun.security.pkcs11.wrapper stand-in: converts CK_ATTRIBUTE / CK_MECHANISM values to and from Pkcs11Interop's native form.
using System;
using Net.Pkcs11Interop.Common;
using N = Net.Pkcs11Interop.LowLevelAPI81;

namespace sun.security.pkcs11.wrapper
{
    internal static class P11Values
    {
        // Attribute types whose value is a CK_ULONG, a CK_BBOOL, or blank/NUL padded text (read back as char[]).
        private static readonly long[] UlongTypes = { 0x000, 0x080, 0x087, 0x088, 0x08C, 0x100, 0x121, 0x133, 0x134, 0x160, 0x161, 0x166, 0x300, 0x500 };
        private static readonly long[] BoolTypes = { 0x001, 0x002, 0x086, 0x103, 0x104, 0x105, 0x106, 0x107, 0x108, 0x109, 0x10A, 0x10B, 0x10C, 0x162, 0x163, 0x164, 0x165, 0x170, 0x171, 0x172, 0x202, 0x210, 0x301, 0x302 };
        private static readonly long[] CharTypes = { 0x003, 0x010, 0x089 };

        internal static object BoxBoolean(bool value)
        {
            return java.lang.Boolean.valueOf(value);
        }

        internal static object BoxLong(long value)
        {
            return java.lang.Long.valueOf(value);
        }

        internal static N.CK_ATTRIBUTE ToNative(CK_ATTRIBUTE a)
        {
            ulong type = (ulong)a.type;
            object v = a.pValue;
            switch (v)
            {
                case null: return N.CkaUtils.CreateAttribute(type);
                case bool b: return N.CkaUtils.CreateAttribute(type, b);
                case long l: return N.CkaUtils.CreateAttribute(type, (ulong)l);
                case int i: return N.CkaUtils.CreateAttribute(type, (ulong)i);
                case byte[] bytes: return N.CkaUtils.CreateAttribute(type, bytes);
                case sbyte[] sbytes: return N.CkaUtils.CreateAttribute(type, (byte[])(Array)sbytes);
                case char[] chars:
                    {
                        // The wrapper narrows each char to one CK_CHAR byte.
                        byte[] bytes = new byte[chars.Length];
                        for (int k = 0; k < chars.Length; k++) bytes[k] = (byte)chars[k];
                        return N.CkaUtils.CreateAttribute(type, bytes);
                    }
                case string s: return N.CkaUtils.CreateAttribute(type, System.Text.Encoding.UTF8.GetBytes(s));
            }
            if (v is java.lang.Boolean jb)
                return N.CkaUtils.CreateAttribute(type, jb.booleanValue());
            if (v is java.lang.Number jn && !(v is java.math.BigInteger))
                return N.CkaUtils.CreateAttribute(type, (ulong)jn.longValue());
            // A big integer goes as its unsigned big-endian magnitude.
            if (v is java.math.BigInteger big)
            {
                byte[] twos = big.toByteArray();
                int start = 0;
                while (start < twos.Length - 1 && twos[start] == 0) start++;
                byte[] mag = new byte[twos.Length - start];
                Array.Copy(twos, start, mag, 0, mag.Length);
                return N.CkaUtils.CreateAttribute(type, mag);
            }
            string tn = v.GetType().FullName;
            throw new ArgumentException("unsupported CK_ATTRIBUTE value type " + tn);
        }

        internal static N.CK_ATTRIBUTE[] ToNative(CK_ATTRIBUTE[] template)
        {
            if (template == null) return null;
            N.CK_ATTRIBUTE[] r = new N.CK_ATTRIBUTE[template.Length];
            for (int i = 0; i < template.Length; i++) r[i] = ToNative(template[i]);
            return r;
        }

        internal static void Free(N.CK_ATTRIBUTE[] template)
        {
            if (template == null) return;
            for (int i = 0; i < template.Length; i++)
            {
                if (template[i].value != IntPtr.Zero) UnmanagedMemory.Free(ref template[i].value);
                template[i].valueLen = 0;
            }
        }

        /// <summary>The token's bytes for one attribute in the form the Java wrapper gives: Long, Boolean, char[] or byte[].</summary>
        internal static object FromNative(long type, byte[] bytes)
        {
            if (Array.IndexOf(UlongTypes, type) >= 0 && bytes.Length == 8)
                return BoxLong(BitConverter.ToInt64(bytes, 0));
            if (Array.IndexOf(UlongTypes, type) >= 0 && bytes.Length == 4)
                return BoxLong(BitConverter.ToUInt32(bytes, 0));
            if (Array.IndexOf(BoolTypes, type) >= 0 && bytes.Length == 1)
                return BoxBoolean(bytes[0] != 0);
            if (Array.IndexOf(CharTypes, type) >= 0)
            {
                char[] chars = new char[bytes.Length];
                for (int k = 0; k < bytes.Length; k++) chars[k] = (char)bytes[k];
                return chars;
            }
            return bytes;
        }

        internal static N.CK_MECHANISM ToNative(CK_MECHANISM m)
        {
            ulong type = (ulong)m.mechanism;
            switch (m.pParameter)
            {
                case null: return N.CkmUtils.CreateMechanism(type);
                case byte[] bytes: return N.CkmUtils.CreateMechanism(type, bytes);
                case CK_RSA_PKCS_PSS_PARAMS pss:
                    return N.CkmUtils.CreateMechanism(type, new N.MechanismParams.CK_RSA_PKCS_PSS_PARAMS
                    {
                        HashAlg = (ulong)pss.hashAlg,
                        Mgf = (ulong)pss.mgf,
                        Len = (ulong)pss.sLen
                    });
                case CK_RSA_PKCS_OAEP_PARAMS oaep:
                    if (oaep.pSourceData != null && oaep.pSourceData.Length > 0)
                        throw new ArgumentException("OAEP source data is not passed on");
                    return N.CkmUtils.CreateMechanism(type, new N.MechanismParams.CK_RSA_PKCS_OAEP_PARAMS
                    {
                        HashAlg = (ulong)oaep.hashAlg,
                        Mgf = (ulong)oaep.mgf,
                        Source = (ulong)oaep.source,
                        SourceData = IntPtr.Zero,
                        SourceDataLen = 0
                    });
            }
            throw new ArgumentException("unsupported mechanism parameter " + m.pParameter.GetType().FullName);
        }

        internal static void Free(ref N.CK_MECHANISM m)
        {
            if (m.Parameter != IntPtr.Zero) UnmanagedMemory.Free(ref m.Parameter);
            m.ParameterLen = 0;
        }

        internal static char[] Chars(byte[] bytes)
        {
            if (bytes == null) return new char[0];
            char[] chars = new char[bytes.Length];
            for (int k = 0; k < bytes.Length; k++) chars[k] = (char)bytes[k];
            return chars;
        }

        internal static byte[] PinBytes(char[] pin)
        {
            if (pin == null) return null;
            byte[] bytes = new byte[pin.Length];
            for (int k = 0; k < pin.Length; k++) bytes[k] = (byte)pin[k];
            return bytes;
        }
    }
}
