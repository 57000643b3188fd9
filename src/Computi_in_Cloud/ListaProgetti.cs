/*
 * Project entry, with project and instance ids and a description, on top of the EntityBase fields.
 */
namespace Computi_in_Cloud
{
    public class ListaProgetti : EntityBase
    {
        public string ProjectId { get; set; }
        public string SystemInstanceId { get; set; }
        public string Description { get; set; }
    }
}
