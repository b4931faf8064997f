using System.ComponentModel.DataAnnotations;

namespace hm.data.Context
{
    /// <summary>
    /// Country codes (hmeffe.countrycode); active is "Y" for the listed ones.
    /// </summary>
    public partial class countrycode
    {
        [Key]
        public string code { get; set; }
        public string active { get; set; }
    }
}
