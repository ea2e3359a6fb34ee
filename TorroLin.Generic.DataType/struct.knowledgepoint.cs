/*
 * Mutable value type holding type, key and value strings, copied on assignment.
 */
namespace TorroLin.Generic.DataType
{
    public struct struct_knowledgepoint
    {
        public string type;
        public string key;
        public string value;
    }
}
