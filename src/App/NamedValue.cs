/*
 * Mutable pair of a name and an untyped value: the value starts null, the name starts as
 * string-table text, and Value passes through RuntimeHelpers.GetObjectValue on get and set.
 */
using System.Runtime.CompilerServices;

namespace App
{
    public class NamedValue
    {
        // Field
        private object value;
        private string name;

        public NamedValue()
        {
            this.value = null;
            this.name = Localization.StringTable.GetText4();
        }

        public object Value
        {
            get { return RuntimeHelpers.GetObjectValue(this.value); }
            set { this.value = RuntimeHelpers.GetObjectValue(value); }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
    }
}
