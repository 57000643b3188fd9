/*
 * Plain property holders for a request's entity scope, a sort item with an integer direction, and
 * a query string.
 */
namespace NortaZo
{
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
    }
}
