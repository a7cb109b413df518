/*
 * Describes an email attachment by its file, its raw bytes and its MIME content type.
 */
using System;
using System.IO;
using System.Net.Mime;

namespace Ixleria.Core.Interfaces.Email
{
    public interface IAttachment
    {
        FileInfo File { get; set; }

        byte[] Content { get; set; }

        ContentType Type { get; set; }
    }
}
