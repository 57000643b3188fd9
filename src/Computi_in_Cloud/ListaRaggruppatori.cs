/*
 * Group entry, with group and instance ids and a description, on top of the EntityBase fields.
 */
namespace Computi_in_Cloud
{
    public class ListaRaggruppatori : EntityBase
    {
        public string GroupId { get; set; }
        public string SystemInstanceId { get; set; }
        public string Description { get; set; }
    }
}
