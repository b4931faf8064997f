/*
 * Moves or copies a file using the Java file and channel APIs. move first tries a rename. If the
 * rename fails, it copies the bytes and then deletes the source. copyChannels streams the whole
 * source into the destination with transferFrom, and closes both channels in its finally block.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
    public class FileUtil : java.lang.Object
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        public static void move(global::java.io.File source, global::java.io.File dest)
        {
            // renameTo reports failure by returning false rather than throwing, for example when
            // the destination is on another file system. That case falls back to copy plus delete.
            if (!source.renameTo(dest))
            {
                copy(source, dest);
                if (!source.delete())
                {
                    // The destination is already complete here, so an undeletable source is only
                    // scheduled for removal when the JVM exits.
                    source.deleteOnExit();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        public static void copy(global::java.io.File source, global::java.io.File dest)
        {
            copyChannels(source, dest);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        private static void copyChannels(global::java.io.File source, global::java.io.File dest)
        {
            global::java.nio.channels.FileChannel input = null;
            global::java.nio.channels.FileChannel output = null;
            try
            {
                input = new global::java.io.FileInputStream(source).getChannel();
                // FileOutputStream creates dest, or truncates it if it already exists.
                output = new global::java.io.FileOutputStream(dest).getChannel();
                // A single transferFrom call may move fewer bytes than input.size(), so it is
                // repeated until every byte has been written.
                long size = input.size();
                long position = 0L;
                while (position < size)
                {
                    // For example, with size 100, a first call returning 60 leads to a second
                    // request for 40 bytes starting at position 60.
                    long count = output.transferFrom(input, position, size - position);
                    // A zero count would otherwise repeat forever without progress.
                    if (count <= 0L)
                    {
                        throw new global::java.io.IOException("Could not copy all bytes of " + source + " to " + dest);
                    }
                    position += count;
                }
            }
            finally
            {
                // Either channel stays null if its stream constructor threw, so each is checked
                // before closing.
                if (input != null)
                {
                    input.close();
                }
                if (output != null)
                {
                    output.close();
                }
            }
        }
    }
}
