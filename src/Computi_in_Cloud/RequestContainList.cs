/*
 * Body classes for a group list request: a scope with a parent key and entity type, plus the
 * language copied from Kernel_Lingua.Lingua.Lingua_Listino at construction.
 */
namespace Computi_in_Cloud
{
    public class EntityscopeRaggruppatori
    {
        public string ParentKey { get; set; }
        public string EntityType { get; set; }
    }

    public class BodyRequestRaggruppatori
    {
        public BodyRequestRaggruppatori()
        {
            this._languageId = Kernel_Lingua.Lingua.Lingua_Listino;
        }

        public EntityscopeRaggruppatori EntityScopeRaggruppatori { get; set; }
        public string LanguageId { get => _languageId; set => _languageId = value; }

        private string _languageId;
    }
}
