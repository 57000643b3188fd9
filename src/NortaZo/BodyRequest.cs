/*
 * Holds the paging, sorting, query and entity-scope settings of a request body. LanguageId starts
 * as the value of BIM.IO_BIM.Lingua_Listino, read when the object is created.
 */
using System.Collections.Generic;

namespace NortaZo
{
    public class BodyRequest
    {

        public Entityscope EntityScope { get; set; }

        public string LanguageId { get { return _languageId; } set { _languageId = value; } }
        public int Start { get; set; }
        public int PageLength { get; set; }
        public List<Sortitems> SortItems { get; set; }
        public Query Query { get; set; }

        private string _languageId = BIM.IO_BIM.Lingua_Listino;

    }


}
