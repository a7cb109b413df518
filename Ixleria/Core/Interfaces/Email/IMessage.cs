/*
 * Describes an email message: sender, subject, body, To, Cc and Bcc lists of address strings, and
 * attachments.
 */
using System.Collections.Generic;

namespace Ixleria.Core.Interfaces.Email
{
    public interface IMessage
    {
        string From { get; set; }

        string Subject { get; set; }

        string Body { get; set; }

        List<string> To { get; set; }

        List<string> Cc { get; set; }

        List<string> Bcc { get; set; }

        List<IAttachment> Attachments { get; set; }
    }
}
