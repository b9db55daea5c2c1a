/*
 * Sends one email over SMTP using settings captured when the object is built. The constructors
 * chain, so the shortest one stores recipient, subject, body, server, port, credentials and
 * sender, and the longer ones add the HTML and SSL flags and then a timeout. Send builds a fresh
 * message and client from these fields on each call and reports failure through its ref parameter
 * instead of throwing.
 */
using System;

using System.Net.Mail;
using System.Net;




namespace BELLERIA.Common.Mailer
{
    public class Mailer
    {
        #region Constructor   
        /// <summary>
        /// Runs the ten-argument constructor first, then stores the timeout, so every field is set
        /// by the time this body runs.
        /// </summary>
        public Mailer(string mailTo, string subject, string body, string SMTP, int port, string login, string password, string mailFrom, bool IsHTML, bool IsEnableSSL, int TimeOut) : this(mailTo, subject, body, SMTP, port, login, password, mailFrom, IsHTML, IsEnableSSL)
        {
            timeOut_ = TimeOut;
        }
        public Mailer(string mailTo, string subject, string body, string SMTP, int port, string login, string password, string mailFrom, bool IsHTML, bool IsEnableSSL) : this(mailTo, subject, body, SMTP, port, login, password, mailFrom)
        {
            isenableSSL_ = IsEnableSSL;
            ishtml_ = IsHTML;
        }
        

        #endregion
        private string mailTo_ = string.Empty;
        private string subject_ = string.Empty;
        private string body_ = string.Empty;
        private string SMTP_ = string.Empty;
        private int port_ = 0;
        private string login_ = string.Empty;
        private string password_ = string.Empty;
        private string mailFrom_ = string.Empty;

        private bool ishtml_ = false;
        private bool isenableSSL_ = false;
        private int timeOut_ = 0;


        public Mailer(string mailTo, string subject, string body, string SMTP, int port, string login, string password, string mailFrom)
        {
            mailTo_ = mailTo;
            subject_ = subject;
            body_ = body;
            SMTP_ = SMTP;
            port_ = port;
            login_ = login;
            password_ = password;
            mailFrom_ = mailFrom;
        }

        /// <summary>
        /// Returns true only when client.Send completes; on any exception it returns false and puts
        /// the exception in ex, which is left null after success.
        /// </summary>
        public bool Send(ref Exception ex)
        {
            bool result = false;
            ex = null;
            try
            {
                MailMessage mail = new MailMessage();

                // mailTo_ must be one address that MailAddress can parse, since a null, empty or
                // malformed value throws and is caught below.
                mail.To.Add(new MailAddress(mailTo_));
                mail.Subject = subject_;
                mail.Body = body_;


                SmtpClient client = new SmtpClient(SMTP_);
                client.Port = port_;
                client.Credentials = new NetworkCredential(login_, password_);
                if (isenableSSL_) client.EnableSsl = isenableSSL_;
                // A timeout of zero keeps SmtpClient's own default, and any other value is taken
                // as milliseconds.
                if (timeOut_!=0) client.Timeout = timeOut_;

                mail.IsBodyHtml = ishtml_;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;

                mail.From = new MailAddress(mailFrom_);

                client.Send(mail);
                result = true;


            }
            catch (Exception e)
            {
                ex = e;
            }
            return result;
        }

    

    }
}
