namespace ZendaNex
{
    /// <summary>
    /// What the registration screens have collected about the user so far; the sign-up and log-in
    /// forms bind to it, so a name or e-mail typed on one screen shows on the next.
    /// </summary>
    public class RegistrationUserInfo : NotifyPropertyChanged
    {
        private string fullName;
        private string email;

        public string FullName
        {
            get { return fullName; }
            set { SetField(ref fullName, value); }
        }

        public string Email
        {
            get { return email; }
            set { SetField(ref email, value); }
        }
    }
}
