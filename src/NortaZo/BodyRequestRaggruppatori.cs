/*
 * Declares a request body scoped by parent key and entity type, whose LanguageId is read from
 * BIM.IO_BIM.Lingua_Listino at construction. Also declares ListaRaggruppatori, an EntityBase with
 * group id, system instance id and description.
 */
namespace NortaZo
{
    public class EntityscopeRaggruppatori
    {
        public string ParentKey { get; set; }

        public string EntityType { get; set; }
    }

    public class BodyRequestRaggruppatori
    {

        public EntityscopeRaggruppatori EntityScopeRaggruppatori { get; set; }

        public string LanguageId { get { return _languageId; } set { _languageId = value; } }


        private string _languageId = BIM.IO_BIM.Lingua_Listino;

    }

    public class ListaRaggruppatori : EntityBase
    {

        public string GroupId { get; set; }
        public string SystemInstanceId { get; set; }
        public string Description { get; set; }
    }
}
