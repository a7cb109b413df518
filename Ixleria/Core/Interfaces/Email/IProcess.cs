/*
 * Declares email operations: reading a helpdesk inbox from a mail server, opening a message in an
 * email client, and creating new messages.
 */
using System.Collections.Generic;

namespace Ixleria.Core.Interfaces.Email
{
    public interface IProcess
    {
        List<IMessage> ReadHelpdeskInbox(string hostName, int port, bool useSsl, string username, string password);

        void OpenEmailClient(IMessage message);

        IMessage NewMailMessage();

        IMessage NewMailMessage(string from, string to, string cc, string bcc, string subject, string body);
    }
}
