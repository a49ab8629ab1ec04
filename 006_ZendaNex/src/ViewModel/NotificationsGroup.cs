using System.Collections.Generic;
using System.Collections.ObjectModel;
using ZendaNex.Model;

namespace ZendaNex.ViewModel
{
	/// <summary>
	/// The messages of one day, as the grouped messages list shows them under a date header
	/// (CreatedDate, the date of the newest message in the group).
	/// </summary>
	public class NotificationsGroup : ObservableCollection<Notification>
	{
		public NotificationsGroup(string createdDate, IEnumerable<Notification> notifications)
			: base(notifications)
		{
			CreatedDate = createdDate;
		}

		public string CreatedDate { get; }
	}
}
