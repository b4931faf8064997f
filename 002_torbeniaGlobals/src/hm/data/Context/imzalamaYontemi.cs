using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace hm.data.Context
{
    /// <summary>
    /// Signing methods (hmeffe.imzalamaYontemi); active == 1 marks the offered ones.
    /// </summary>
    public partial class imzalamaYontemi
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int dbid { get; set; }
        public int active { get; set; }
    }
}
