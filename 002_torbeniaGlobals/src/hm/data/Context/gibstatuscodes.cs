using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace hm.data.Context
{
    /// <summary>
    /// Catalogue of GİB envelope/invoice status codes (hmeffe.gibstatuscodes).
    /// </summary>
    public partial class gibstatuscodes
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int code { get; set; }
        public string desc { get; set; }
        public string statustype { get; set; }
        public DateTime insert_datetime { get; set; }
        public int insert_user { get; set; }
        public DateTime update_datetime { get; set; }
        public int update_user { get; set; }
        public int envstatuscode { get; set; }
        public int invstatuscode { get; set; }
        public int retryable { get; set; }
    }
}
