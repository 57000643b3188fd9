/*
 * Estimate entry, with estimate and instance ids and a description, on top of the EntityBase
 * fields.
 */
namespace Computi_in_Cloud
{
    public class ListaPreventivi : EntityBase
    {
        public string EstimateId { get; set; }
        public string SystemInstanceId { get; set; }
        public string Description { get; set; }
    }
}
