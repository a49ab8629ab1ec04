/*
 * Holds the User given to the constructor and exposes it read-only through UserInfo, with no
 * setter.
 */
namespace ZendaNex.Model
{
    public class UserInfoChangedEventArgs
    {
        private User userInfo;

        public UserInfoChangedEventArgs(User userInfo)
        {
            this.userInfo = userInfo;
        }

        public User UserInfo
        {
            get
            {
                return userInfo;
            }
        }
    }
}
