/*
 * A hash map that keeps a list of values for each key, so one key can collect several entries.
 * Values are added through insert, while the ordinary map methods still see the whole list stored
 * under each key.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	[global::IKVM.Attributes.Signature("<K:Ljava/lang/Object;V:Ljava/lang/Object;>Ljava/util/HashMap<TK;Ljava/util/List<TV;>;>;")]
	[global::System.Serializable]
	public class MultiMap : global::java.util.HashMap
	{

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MultiMap()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TK;TV;)V")]
		public virtual void insert(object key, object value)
		{
			// The first insert for a key creates its empty ArrayList and later inserts reuse it,
			// so values stay in insertion order and duplicates are kept.
			if (!containsKey(key))
			{
				put(key, new global::java.util.ArrayList());
			}
			((global::java.util.List)get(key)).add(value);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected MultiMap(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
