namespace ZendaNex.Model
{
    public class Partner : NotifyPropertyChanged
    {
        /// <summary>
        /// Two IDs count as RenraDex, so use IsRenraDexID rather than comparing against one
        /// constant.
        /// </summary>
        public const long IDRenraDex = 1;
        public const long IDRenraDexAlt = 1001;
        public const long IDRestricted = 205;

        private long id;
        private string name;


        public long ID
        {
            get
            {
                return id;
            }

            set
            {
                // IsRenraDex is derived from ID, so it is re-announced only when the ID actually
                // changes.
                if (SetField(ref id, value))
                {
                    OnPropertyChanged(nameof(IsRenraDex));
                }
            }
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

        public bool IsRenraDex
        {
            get
            {
                return IsRenraDexID(ID);
            }

        }

        public bool IsRestricted
        {
            get
            {
                return IsRestrictedID(ID);
            }

        }

        public static bool IsRenraDexID(long id)
        {
            return id == IDRenraDex || id == IDRenraDexAlt;
        }

        public static bool IsRestrictedID(long id)
        {
            return id == IDRestricted;
        }
    }
}
