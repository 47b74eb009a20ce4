/*
 * Turns an object into a string map via reflection: each public property name becomes a key, and
 * its value's ToString text becomes the entry.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Valviro.Connector.Template.Helpers
{
    public static class DictionaryHelper
    {
        private static Dictionary<string, string> ObjectToDictionary(object obj)
        {
            var c = new Dictionary<string, string>();

            var properties = obj.GetType().GetProperties();
            foreach (PropertyInfo p in properties)
            {
                c.Add(p.Name, p.GetValue(obj).ToString());
            }

            return c;
        }
    }
}
