/*
 * Sends mail through SmtpClient, whose host and credentials come from the application's mail
 * configuration because none are passed in code. Every overload sends synchronously from one fixed
 * sender address, and the shorter overloads only fill in defaults before delegating to the
 * four-argument version.
 */
using System.Net.Mail;

public class cEmail
{
    public static void SendBug(string Subject, string Body)
    {
        // Bug reports always go to the address held in cVar.mailAdmin.
        SendEmail ("admin@mailhost.example", cVar.mailAdmin, Subject, Body);
    }

    public static void SendEmail(string MailTo, string Subject, string Body)
    {
        SendEmail ("admin@mailhost.example", MailTo,Subject,Body);
    }
	
	public static void SendEmail(string MailFrom, string MailTo, string Subject, string Body)
    {
		 var mail = new System.Net.Mail.MailMessage(MailFrom, MailTo, Subject, Body);
        mail.IsBodyHtml = true;

        var smtp = new System.Net.Mail.SmtpClient();
        smtp.Send(mail);
    }
	
	public static void SendEmail(MailMessage email)
    {
        email.From = new MailAddress("admin@mailhost.example");
        email.IsBodyHtml = true;

        SmtpClient smtp = new SmtpClient();
        smtp.Send(email);
    }

    public static void SendEmail(string MailFrom, string MailFromDisplayName, string ReplyTo, string MailTo, string MailToDisplayName, string Subject, string Body)
    {
        System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
        // Unlike the other overloads, this one sends a plain-text body and adds display names and
        // a separate reply-to address.
        mail.IsBodyHtml = false;

        mail.From = new MailAddress("admin@mailhost.example", MailFromDisplayName);
        mail.ReplyTo = new MailAddress(ReplyTo, MailFromDisplayName);
        mail.To.Add(new MailAddress(MailTo, MailToDisplayName));
        mail.Subject = Subject;
        mail.Body = Body;

        var smtp = new System.Net.Mail.SmtpClient();
        smtp.Send(mail);
    }
}
