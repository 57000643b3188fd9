/*
 * Plain data shapes for list responses from the cloud service: EntityBase holds the fields every
 * entity carries, DTO<T> wraps one page, and the two list classes add the id and description the
 * form shows.
 */
using System.Collections.Generic;

namespace NortaZo
{
    public abstract class EntityBase
    {
        public string MnemonicId { get; set; }
        public string Key { get; set; }
        public string RowVersion { get; set; }
        public string LanguageId { get; set; }
        public string EntityState { get; set; }
    }

    /// <summary>
    /// Data Transfer Object: page of results keyed by entity type.
    /// </summary>
    public class DTO<T> where T : EntityBase
    {
        /// <summary>
        /// Looked up under the requested EntityType name, e.g. Values["ListaProgetti"].
        /// </summary>
        public Dictionary<string, List<T>> Values { get; set; }
        public int Count { get; set; }
        public int Start { get; set; }
        public string EntityType { get; set; }
    }

    public class ListaProgetti : EntityBase
    {
        public string ProjectId { get; set; }
        public string SystemInstanceId { get; set; }
        public string Description { get; set; }
    }

    public class ListaPreventivi : EntityBase
    {
        public string EstimateId { get; set; }
        public string SystemInstanceId { get; set; }
        public string Description { get; set; }
    }
}
