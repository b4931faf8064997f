/*
 * Holds one CheckerResult given at construction and hands it back through GetResult.
 */
using java.lang;
using System;
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation
{
    internal class CheckResultHolder : java.lang.Object
    {
          
        internal CheckerResult Result;

    
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CheckResultHolder(CheckerResult d)
        {
            this.Result = new CheckerResult();
            // Whatever the caller passes is kept as the held result, including null.
            this.Result = d;
         
        }
        

        internal virtual CheckerResult GetResult()
        {
			// Returns the value stored by the constructor; nothing in this class changes it
			// afterwards.
			return this.Result;
		}

    }

}
