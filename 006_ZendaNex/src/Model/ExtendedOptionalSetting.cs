namespace ZendaNex.Model
{
    /// <summary>
    /// An optional channel setting in a list; IsLast marks the list's last entry.
    /// </summary>
    public class ExtendedOptionalSetting : OptionalSetting
    {
        private bool isLast;

        public ExtendedOptionalSetting(string name, string value) : base(name, value)
        {
        }

        public bool IsLast
        {
            get { return isLast; }
            set { SetField(ref isLast, value); }
        }
    }
}
