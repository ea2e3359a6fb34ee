/*
 * A mutable value-type pair of strings, key and value, copied on assignment.
 */
namespace TorroLin.Generic.DataType
{
    public struct struct_knowledgeblock
    {
        public string key;
        public string value;
    }
}
