/*
 * Classes that form the body of a Cloud list request: the entity type in scope, paging, sort items
 * and a query string. Form_TS.Elenco fills them in. The constructor copies the current
 * Kernel_Lingua.Lingua.Lingua_Listino, so a request keeps the language that was set when it was
 * built.
 */
using System;
using System.Collections.Generic;

namespace Computi_in_Cloud
{
    public class BodyRequest
    {
        public BodyRequest()
        {
            // The value is read once, here. Form_TS_Load changes Lingua_Listino after login, and
            // that change reaches only requests built afterwards.
            this._languageId = Kernel_Lingua.Lingua.Lingua_Listino;
        }
        public Entityscope EntityScope { get; set; }
        public string LanguageId { get => _languageId; set => _languageId = value; }
        public int Start { get; set; }
        public int PageLength { get; set; }
        public List<Sortitems> SortItems { get; set; }
        public Query Query { get; set; }

        private string _languageId;
    }
    public class Entityscope
    {
        public string ParentKey { get; set; }
        public string EntityType { get; set; }
    }
    public class Sortitems
    {
        public string Property { get; set; }
        public int Direction { get; set; }
    }
    public class Query
    {
        public string QueryItems { get; set; }
        public void AddExpandibleValue(string property, string key)
        {
            // Each call replaces the whole array with one new element, so only the last
            // property/key pair is kept.
            this.ExpandibleValues = new Values[] { new Values() { Property = property, Key = key } };
        }
        public void AddFilter(string filter)
        {
            // Single quotes are doubled so the text stays inside the quoted literal. For example,
            // l'acqua becomes l''acqua. A null filter stays null and leaves empty quotes.
            var safeFilter = filter?.Replace("'", "''");
            this.QueryItems = $"Contains([Product_MnemonicId], '{safeFilter}') Or Contains([Product_Description], '{safeFilter}')";
        }
        public Values[] ExpandibleValues { get; set; }
        
    }
    public class Values
    {
        public string Property { get; set; }
        public string Key { get; set; }
    }
}
