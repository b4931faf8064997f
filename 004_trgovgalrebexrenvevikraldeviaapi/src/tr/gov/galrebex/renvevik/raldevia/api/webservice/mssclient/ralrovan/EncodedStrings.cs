/*
 * Stores a set of UTF-8 strings packed into one byte array and returns each one by its index. The
 * static constructor builds the array, rewrites every byte in place based on its position, and
 * allocates a cache with 31 slots. After that, each accessor returns its cached string, or decodes
 * its own slice once and stores the result. The slices sit end to end, so each accessor's offset
 * is the previous offset plus the previous length (0 + 58 = 58, then 58 + 13 = 71, and so on) and
 * no two ranges overlap. Callers see only plain strings and never touch the bytes.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan {

  [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
  internal class EncodedStrings {
    /// <summary>
    /// Holds the bytes after the static constructor has transformed them. Every accessor reads it
    /// by a fixed offset and length, so inserting or resizing one entry means recomputing the
    /// offsets of all entries after it.
    /// </summary>
    internal static byte[] data;
    /// <summary>
    /// Has one slot per accessor, indexes 0 through 30. A null slot means that entry has not been
    /// decoded yet, which is what the ?? in each accessor tests.
    /// </summary>
    internal static string[] cache;

    /// <summary>
    /// Reads the byte range as UTF-8 and stores the text at index before returning it, so later
    /// calls skip decoding. Nothing is locked, so two threads that arrive first at the same time
    /// may both decode and both store equal strings.
    /// </summary>
    private static string Decode(int index, int offset, int length) {
      string text = Encoding.UTF8.GetString(data, offset, length);
      cache[index] = text;
      return text;
    }

    /// <summary>
    /// On the first call cache[0] is null, so it decodes the 58 bytes at offsets 0 through 57 and
    /// caches them. Every later call returns cache[0] directly.
    /// </summary>
    public static string String0() {
      return cache[0] ?? Decode(0, 0, 58);
    }

    /// <summary>
    /// Starts at 58, exactly where the 58-byte range of String0 ends, and takes the bytes at
    /// offsets 58 through 70.
    /// </summary>
    public static string String1() {
      return cache[1] ?? Decode(1, 58, 13);
    }

    public static string String2() {
      return cache[2] ?? Decode(2, 71, 59);
    }

    public static string String3() {
      return cache[3] ?? Decode(3, 130, 15);
    }

    public static string String4() {
      return cache[4] ?? Decode(4, 145, 65);
    }

    public static string String5() {
      return cache[5] ?? Decode(5, 210, 16);
    }

    public static string String6() {
      return cache[6] ?? Decode(6, 226, 47);
    }

    public static string String7() {
      return cache[7] ?? Decode(7, 273, 45);
    }

    public static string String8() {
      return cache[8] ?? Decode(8, 318, 39);
    }

    public static string String9() {
      return cache[9] ?? Decode(9, 357, 50);
    }

    public static string String10() {
      return cache[10] ?? Decode(10, 407, 40);
    }

    public static string String11() {
      return cache[11] ?? Decode(11, 447, 50);
    }

    public static string String12() {
      return cache[12] ?? Decode(12, 497, 48);
    }

    public static string String13() {
      return cache[13] ?? Decode(13, 545, 32);
    }

    public static string String14() {
      return cache[14] ?? Decode(14, 577, 57);
    }

    public static string String15() {
      return cache[15] ?? Decode(15, 634, 33);
    }

    public static string String16() {
      return cache[16] ?? Decode(16, 667, 5);
    }

    public static string String17() {
      return cache[17] ?? Decode(17, 672, 10);
    }

    public static string String18() {
      return cache[18] ?? Decode(18, 682, 50);
    }

    public static string String19() {
      return cache[19] ?? Decode(19, 732, 48);
    }

    public static string String20() {
      return cache[20] ?? Decode(20, 780, 22);
    }

    public static string String21() {
      return cache[21] ?? Decode(21, 802, 36);
    }

    public static string String22() {
      return cache[22] ?? Decode(22, 838, 27);
    }

    public static string String23() {
      return cache[23] ?? Decode(23, 865, 56);
    }

    public static string String24() {
      return cache[24] ?? Decode(24, 921, 9);
    }

    public static string String25() {
      return cache[25] ?? Decode(25, 930, 63);
    }

    public static string String26() {
      return cache[26] ?? Decode(26, 993, 8);
    }

    public static string String27() {
      return cache[27] ?? Decode(27, 1001, 16);
    }

    public static string String28() {
      return cache[28] ?? Decode(28, 1017, 12);
    }

    public static string String29() {
      return cache[29] ?? Decode(29, 1029, 16);
    }

    /// <summary>
    /// The last entry covers bytes 1045 through 1052, so data must hold at least 1053 bytes, or
    /// Encoding.GetString throws ArgumentOutOfRangeException.
    /// </summary>
    public static string String30() {
      return cache[30] ?? Decode(30, 1045, 8);
    }

    /// <summary>
    /// The runtime runs a static constructor once, before the first use of any member. That means
    /// data is already transformed and cache is already allocated before any accessor calls Decode.
    /// </summary>
    static EncodedStrings() {
      cache = new string [31];
      data = new byte[] {194, 223, 220, 217, 221, 149, 131, 130, 207, 208, 201, 198, 200, 137, 208, 208, 200, 208, 219, 220, 210, 211, 146, 222, 221, 222, 158, 197, 196, 152, 249, 230, 217, 219, 186, 166, 253, 234, 254, 251, 235, 224, 229, 242, 169, 202, 215, 214, 197, 200, 241, 254, 240, 254, 232, 232, 224, 246, 221, 194, 197, 200, 199, 252, 141, 133, 137, 157, 155, 157, 137, 133, 150, 151, 144, 146, 220, 200, 203, 136, 137, 146, 159, 151, 208, 139, 137, 143, 153, 144, 149, 157, 154, 217, 151, 154, 167, 229, 188, 187, 225, 130, 159, 158, 146, 241, 239, 178, 163, 181, 178, 172, 185, 190, 171, 246, 147, 140, 143, 130, 129, 167, 177, 165, 163, 164, 132, 186, 88, 95, 101, 122, 125, 112, 127, 89, 67, 87, 85, 82, 119, 82, 65, 87, 67, 83, 76, 77, 78, 76, 6, 18, 29, 94, 67, 88, 81, 89, 26, 65, 127, 121, 99, 106, 107, 99, 96, 35, 97, 108, 109, 47, 114, 117, 43, 72, 73, 72, 72, 43, 49, 108, 121, 111, 100, 122, 115, 116, 101, 56, 89, 70, 57, 52, 56, 27, 1, 9, 5, 1, 7, 50, 21, 4, 20, 30, 52, 10, 8, 15, 53, 42, 45, 32, 44, 15, 29, 21, 25, 29, 19, 38, 1, 16, 56, 50, 27, 61, 47, 59, 57, 62, 98, 49, 37, 48, 51, 34, 55, 49, 122, 50, 155, 254, 55, 49, 124, 45, 51, 33, 49, 60, 51, 35, 38, 48, 198, 206, 218, 137, 204, 202, 192, 196, 208, 207, 197, 207, 195, 196, 193, 206, 148, 232, 204, 216, 202, 202, 207, 157, 192, 214, 193, 196, 211, 196, 192, 149, 227, 72, 47, 224, 224, 175, 252, 236, 240, 226, 237, 228, 242, 245, 225, 233, 255, 233, 184, 251, 251, 243, 245, 239, 254, 246, 254, 245, 255, 185, 80, 37, 135, 145, 137, 133, 143, 130, 141, 205, 145, 151, 129, 149, 147, 148, 196, 140, 137, 143, 157, 61, 97, 150, 220, 154, 49, 69, 158, 149, 147, 133, 157, 153, 175, 168, 173, 162, 224, 11, 124, 160, 184, 162, 172, 160, 171, 166, 228, 182, 174, 186, 172, 172, 173, 255, 181, 174, 166, 182, 20, 78, 191, 247, 179, 22, 156, 69, 76, 76, 92, 70, 64, 73, 75, 13, 0, 98, 67, 81, 69, 85, 26, 92, 93, 85, 90, 86, 18, 120, 64, 65, 95, 67, 22, 64, 92, 92, 102, 110, 40, 122, 103, 104, 98, 108, 118, 118, 114, 100, 38, 116, 112, 100, 110, 110, 107, 57, 108, 122, 109, 104, 119, 96, 100, 120, 120, 112, 58, 70, 3, 12, 6, 8, 26, 26, 30, 8, 66, 17, 5, 16, 19, 2, 23, 17, 90, 18, 187, 222, 23, 17, 92, 13, 19, 1, 17, 28, 19, 3, 6, 16, 38, 46, 58, 105, 44, 42, 32, 36, 48, 47, 37, 47, 35, 36, 33, 46, 116, 8, 49, 62, 48, 62, 40, 40, 32, 54, 112, 35, 51, 38, 33, 48, 217, 223, 136, 192, 109, 8, 197, 195, 130, 211, 193, 211, 199, 202, 193, 209, 200, 222, 212, 220, 204, 159, 222, 216, 222, 218, 194, 221, 211, 217, 208, 220, 164, 216, 225, 238, 224, 238, 248, 248, 240, 230, 160, 243, 227, 246, 241, 224, 233, 239, 184, 254, 93, 41, 242, 249, 247, 225, 249, 253, 243, 244, 241, 254, 196, 184, 129, 142, 128, 142, 152, 152, 144, 134, 192, 147, 131, 150, 145, 128, 137, 143, 216, 158, 61, 73, 146, 153, 151, 129, 153, 157, 146, 158, 218, 213, 153, 15, 120, 174, 160, 174, 184, 184, 176, 166, 224, 147, 163, 180, 180, 170, 180, 168, 189, 249, 185, 186, 176, 185, 187, 253, 149, 163, 164, 184, 166, 245, 93, 67, 65, 69, 75, 15, 95, 68, 69, 77, 65, 85, 83, 85, 65, 5, 72, 94, 73, 76, 91, 76, 72, 84, 92, 84, 30, 100, 98, 113, 25, 13, 126, 110, 112, 125, 33, 127, 96, 108, 107, 109, 84, 116, 116, 108, 103, 96, 118, 119, 72, 107, 113, 121, 117, 113, 119, 65, 117, 96, 99, 114, 103, 97, 74, 27, 9, 27, 15, 2, 9, 25, 16, 6, 12, 4, 20, 14, 68, 7, 31, 23, 17, 11, 18, 26, 18, 24, 17, 22, 27, 95, 34, 2, 6, 30, 41, 46, 36, 37, 30, 61, 35, 43, 43, 47, 37, 19, 35, 54, 49, 32, 41, 47, 120, 41, 63, 45, 61, 48, 55, 39, 34, 52, 58, 50, 38, 60, 138, 201, 205, 197, 199, 221, 192, 200, 204, 199, 201, 143, 244, 194, 213, 208, 223, 200, 204, 153, 217, 124, 10, 211, 214, 214, 194, 216, 218, 210, 215, 208, 225, 165, 218, 236, 255, 250, 233, 254, 246, 163, 231, 66, 48, 233, 224, 224, 232, 242, 244, 253, 247, 177, 188, 207, 247, 224, 224, 254, 248, 228, 241, 181, 141, 142, 132, 141, 135, 193, 169, 159, 144, 140, 146, 193, 145, 143, 141, 137, 159, 219, 136, 139, 145, 153, 149, 145, 151, 211, 130, 148, 135, 130, 145, 134, 190, 155, 186, 166, 168, 166, 160, 168, 226, 177, 165, 178, 182, 168, 170, 182, 191, 251, 188, 184, 176, 255, 175, 184, 160, 186, 240, 191, 163, 186, 181, 167, 75, 88, 236, 152, 14, 89, 73, 13, 75, 80, 83, 84, 67, 85, 4, 68, 86, 255, 137, 87, 95, 92, 93, 86, 28, 114, 92, 86, 89, 69, 93, 65, 98, 102, 88, 123, 97, 105, 101, 97, 103, 35, 114, 100, 117, 119, 107, 107, 105, 126, 56, 125, 127, 113, 60, 110, 119, 97, 121, 49, 120, 98, 121, 116, 24, 10, 27, 173, 223, 79, 26, 8, 66, 10, 19, 18, 19, 2, 22, 69, 27, 23, 188, 200, 16, 27, 184, 204, 92, 32, 21, 3, 31, 22, 24, 85, 119, 103, 33, 58, 61, 58, 41, 63, 127, 0, 37, 51, 50, 20, 33, 55, 51, 58, 52, 23, 43, 50, 62, 56, 32, 16, 53, 35, 34, 30, 39, 38, 223, 206, 218, 237, 224, 204, 201, 223, 214, 234, 211, 210, 211, 194, 214, 225, 244, 150, 252, 252, 236, 252, 217, 207, 198, 251, 209, 194, 222};
      // XORs each byte with its own index and with 170. Casting back to byte keeps only the low 8
      // bits, so only the index modulo 256 affects the result: at i = 256 the index adds nothing
      // and the byte is XORed with 170 alone. XOR reverses itself, so this pass must run exactly
      // once; a second pass would restore the stored values.
      for (int i = 0; i < data.Length; i++) {
        data[i] = (byte) ((byte) data[i] ^ i ^ 170);
      }
    }
  }
}
