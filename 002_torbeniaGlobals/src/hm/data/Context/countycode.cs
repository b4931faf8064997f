using System.ComponentModel.DataAnnotations;

namespace hm.data.Context
{
    /// <summary>
    /// County codes (hmeffe.countycode), each under a city (citycode); active is "Y" for the
    /// listed ones.
    /// </summary>
    public partial class countycode
    {
        [Key]
        public string code { get; set; }
        public string citycode { get; set; }
        public string active { get; set; }
    }
}
