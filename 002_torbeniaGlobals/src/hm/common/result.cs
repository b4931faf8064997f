using System.Collections.Generic;

namespace hm.common
{
    /// <summary>
    /// Outcome of an operation: success until an error is added; returnedValue carries the
    /// operation's product (a document, a list...).
    /// </summary>
    public class result
    {
        public bool success = true;

        public object returnedValue;

        public List<string> errors = new List<string>();

        public void addError(string error)
        {
            success = false;
            errors.Add(error);
        }
    }
}
