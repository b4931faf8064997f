/*
 * Supplies the current time as a java.util.Calendar for certificate validation.
 */
using java.util;
using System;


namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	public interface TimeProvider
	{
		global::java.util.Calendar getCurrentTime();
	}
}
