/*
 * Bundles six string fields into one internal struct, which is copied on assignment.
 */
namespace Midania.BusinessLogic
{
    struct ReviewSetInfo
    {
        public string guid;
        public string name;
        public string table;
        public string form;
        public string where;
        public string sort;
    }

}
