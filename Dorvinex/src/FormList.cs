/*
 * Hands out form keys by appending the lowest index not yet taken for that name, and frees them
 * again on request.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorvinex
{
    public class FormList
    {
        private readonly List<FormID> _FormList = new List<FormID>();

        public string Add(string name)
        {
            string output = string.Empty;
            // The search starts at 0, so freed indexes are reused. After "Main0" and "Main1" are
            // added and "Main0" is removed, the next "Main" gets "Main0" again.
            for (int i = 0; i <= int.MaxValue; i++)
            {
                if (_FormList.Find(f => f.ID == i && f.Name == name) == null)
                {
                    _FormList.Add(new FormID(name, i));
                    output = name + i;
                    break;
                }
            }
            return output;
        }

        public bool Remove(string formNameID)
        {
            int index;
            // Only the first entry whose name and index concatenate to the key is removed. If
            // there is none, the method returns false.
            if ((index = _FormList.FindIndex(f => (f.Name + f.ID == formNameID))) != -1)
            {
                _FormList.RemoveAt(index);
                return true;
            }
            return false;
        }
    }
}
