/*
 * Carries four values of independent types as one serializable object. The constructor fixes all
 * four, and afterwards they can only be read through birinci, ikinci, ucuncu and dorduncu. The
 * class defines no setters and no equals or hashCode of its own, so two instances compare by
 * reference.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.util.bag
{


	[Serializable]
	[Signature("<T1:Ljava/lang/Object;T2:Ljava/lang/Object;T3:Ljava/lang/Object;T4:Ljava/lang/Object;>Ljava/lang/Object;Ljava/io/Serializable;")]
	[Implements(new string[] { "java.io.Serializable" })]
	public class Quadruple : java.lang.Object, java.io.Serializable.__Interface
	{
		[Signature("TT1;")]
		private object mNesne1;
		[Signature("TT2;")]
		private object mNesne2;
		[Signature("TT3;")]
		private object mNesne3;
		[Signature("TT4;")]
		private object mNesne4;

		// Stores the arguments in order, so birinci returns the first argument and dorduncu the
		// fourth.
		[Signature("(TT1;TT2;TT3;TT4;)V"), MethodImpl(MethodImplOptions.NoInlining)]
		public Quadruple(object aNesne1, object aNesne2, object aNesne3, object aNesne4)
		{
			this.mNesne1 = aNesne1;
			this.mNesne2 = aNesne2;
			this.mNesne3 = aNesne3;
			this.mNesne4 = aNesne4;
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

		[Signature("()TT4;")]
		public virtual object dorduncu()
		{
			return this.mNesne4;
		}
	}
}
