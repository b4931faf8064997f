/*
 * Merges one list into another without adding duplicates, relying on the equals-based contains of
 * the target list.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation
{
    [Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
    internal class ListMerger : java.lang.Object
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ListMerger()
        {
        }

        /// <summary>
        /// Appends, in source order, each source element not already in target. Repeats within
        /// source are added once, because the first copy is then found in target. target is
        /// modified in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<TT;>;Ljava/util/List<TT;>;)V")]
        internal virtual void AddMissing(List target, List source)
        {
            Iterator enumerator = source.iterator();
            while (enumerator.hasNext())
            {
                object element = enumerator.next();
                if (!target.contains(element))
                {
                    target.add(element);
                }
            }
        }
    }
}
