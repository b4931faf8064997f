using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace hm.data.Context
{
    /// <summary>
    /// One alias of a registered e-invoice user (hmeffe.gibefaturauser); a tax number may have several.
    /// </summary>
    public partial class gibefaturauser
    {
        [Key, Column(Order = 0)]
        public string identifier { get; set; }
        [Key, Column(Order = 1)]
        public string alias { get; set; }
        public string type { get; set; }
        public string title { get; set; }
        public int active_flag { get; set; }
    }
}
