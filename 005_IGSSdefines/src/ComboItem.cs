/*
 * Pairs a display name with an arbitrary payload object and orders items by name.
 */
namespace IGSSdefines
{
    public class ComboItem
    {
        private string name;
        private object obj;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public object Obj
        {
            get { return obj; }
            set { obj = value; }
        }

        /// <summary>
        /// Culture-sensitive comparison of names, with null names sorting first; the signature fits
        /// Comparison&lt;ComboItem&gt; for List.Sort.
        /// </summary>
        public static int ComboCompare(ComboItem item1, ComboItem item2)
        {
            return string.Compare(item1.name, item2.name);
        }
    }
}
