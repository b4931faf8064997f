// The files of this namespace are not part of this tree; callers only name it in a using directive.
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.report
{
}
