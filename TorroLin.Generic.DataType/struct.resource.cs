/*
 * Mutable value type of nine string fields, copied on assignment; in a default instance, every
 * field is null.
 */
namespace TorroLin.Generic.DataType
{
    public struct struct_resource
    {
        public string subject;
        public string volume;
        public string unit;
        public string textbook;
        public string chapter;
        public string publisher;
        public string res1;
        public string res2;
        public string res3;
    }
}
