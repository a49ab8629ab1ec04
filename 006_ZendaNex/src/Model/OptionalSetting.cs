/*
 * Name/value pair whose setters raise change notification through SetField; the constructor writes
 * the fields directly, so construction raises none.
 */
namespace ZendaNex.Model
{
    public class OptionalSetting : NotifyPropertyChanged
    {
        private string name;
        private string value;

        public OptionalSetting(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public string Name
        {
            get
            {
                return name;
            }


            set
            {
                SetField(ref name, value);
            }
        }

        public string Value
        {
            get
            {
                return value;
            }


            set
            {
                // The setter's implicit value parameter hides the field, so the field needs this.
                SetField(ref this.value, value);
            }
        }
    }
}
