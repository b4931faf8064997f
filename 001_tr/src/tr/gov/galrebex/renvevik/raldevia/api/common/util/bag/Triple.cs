/*
 * Carries three values of independent types as one serializable, mutable object. Each value can be
 * read through two equivalent getters, getmNesneN and birinci, ikinci or ucuncu, and replaced
 * through its setter. Unlike Pair, it defines no equals or hashCode, so instances compare by
 * reference.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.util.bag
{


	[Serializable]
	[Signature("<T1:Ljava/lang/Object;T2:Ljava/lang/Object;T3:Ljava/lang/Object;>Ljava/lang/Object;Ljava/io/Serializable;")]
	[Implements(new string[] { "java.io.Serializable" })]
	public class Triple : java.lang.Object, java.io.Serializable.__Interface
	{
		[Signature("TT1;")]
		private object mNesne1;
		[Signature("TT2;")]
		private object mNesne2;
		[Signature("TT3;")]
		private object mNesne3;

		[Signature("()TT1;")]
		public virtual object getmNesne1()
		{
			return this.mNesne1;
		}

		[Signature("()TT2;")]
		public virtual object getmNesne2()
		{
			return this.mNesne2;
		}

		[Signature("()TT3;")]
		public virtual object getmNesne3()
		{
			return this.mNesne3;
		}

		// Leaves all three values null until the setters are called.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Triple()
		{
		}

		[Signature("(TT1;TT2;TT3;)V"), MethodImpl(MethodImplOptions.NoInlining)]
		public Triple(object aNesne1, object aNesne2, object aNesne3)
		{
			this.mNesne1 = aNesne1;
			this.mNesne2 = aNesne2;
			this.mNesne3 = aNesne3;
		}

		[Signature("()TT1;")]
		public virtual object birinci()
		{
			return this.mNesne1;
		}

		[Signature("()TT2;")]
		public virtual object ikinci()
		{
			return this.mNesne2;
		}

		[Signature("()TT3;")]
		public virtual object ucuncu()
		{
			return this.mNesne3;
		}

		// The setters change the instance in place, so any code holding a reference to this Triple
		// sees the new value.
		[Signature("(TT1;)V")]
		public virtual void setmNesne1(object aNesne1)
		{
			this.mNesne1 = aNesne1;
		}

		[Signature("(TT2;)V")]
		public virtual void setmNesne2(object aNesne2)
		{
			this.mNesne2 = aNesne2;
		}

		[Signature("(TT3;)V")]
		public virtual void setmNesne3(object aNesne3)
		{
			this.mNesne3 = aNesne3;
		}
	}
}
