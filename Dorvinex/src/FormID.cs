/*
 * Pairs a form name with the index that FormList assigned to it.
 */
namespace Dorvinex
{
    public class FormID
    {
        public string Name;
        public int ID;

        public FormID(string name, int id)
        {
            Name = name;
            ID = id;
        }
    }
}
