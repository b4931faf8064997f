using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace hm.data.Context
{
    /// <summary>
    /// City codes (hmeffe.citycode); active is "Y" for the listed ones.
    /// </summary>
    public partial class citycode
    {
        [Key]
        [Column("citycode")]
        public string code { get; set; }
        public string active { get; set; }
    }
}
