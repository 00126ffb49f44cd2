// Stand-in for the author's System.Network.Communication.Email library, which is not published.
// It holds just the members that LibDebug calls. There is no mail server here: Send drops each mail
// as an .eml file into the folder "mail" under the current directory.
using System.IO;
using System.Net.Mail;

namespace System.Network.Communication.Email
{
	public class Email
	{
		// Placeholder for the author's address, which the real library carries.
		private const string AuthorAddress = "author@example.invalid";

		public string Subject { get; set; }
		public string Body { get; set; }

		public bool Send(MailPriority priority)
		{
			string folder = Path.GetFullPath("mail");
			Directory.CreateDirectory(folder);
			using (MailMessage message = new MailMessage(AuthorAddress, AuthorAddress, Subject, Body))
			using (SmtpClient client = new SmtpClient()) {
				message.Priority = priority;
				client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
				client.PickupDirectoryLocation = folder;
				try {
					client.Send(message);
				} catch (SmtpException) {
					return false;
				}
			}
			return true;
		}
	}
}
