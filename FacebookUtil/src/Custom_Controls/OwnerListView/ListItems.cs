namespace FacebookUtil.Custom_Controls.OwnerListView
{
	/// <summary>
	/// A mail row of MyListView: its icon, sender and subject.
	/// </summary>
	class MailItem
	{
		public MailIcon icon;
		public string sender;
		public string subject;

		public MailItem(MailIcon icon, string sender, string subject)
		{
			this.icon = icon;
			this.sender = sender;
			this.subject = subject;
		}
	}

	/// <summary>
	/// A status row of MyListView: who wrote it, the id naming their photo, the text and its time.
	/// </summary>
	class StatusMessage
	{
		public string UserName;
		public string UserPhoto;
		public string Message;
		public string Time;

		public StatusMessage(string userName, string userPhoto, string message, string time)
		{
			UserName = userName;
			UserPhoto = userPhoto;
			Message = message;
			Time = time;
		}
	}
}
