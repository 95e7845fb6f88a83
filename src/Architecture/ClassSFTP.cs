/*
 * Uploads one local file to an SFTP server through SSH.NET with password login, writing it into
 * the destination directory under its own file name.
 */
using System.IO;
using Renci.SshNet;

namespace appWelriRa.Architecture
{
    class ClassSFTP
    {
        public void UploadSFTPFile(string host, string username, string password, string sourcefile, string destinationpath, int port)
        {
            // Disposing the client closes the session even if a later step throws.
            using (SftpClient client = new SftpClient(host, port, username, password))
            {
                client.Connect();
                client.ChangeDirectory(destinationpath);
                using (var fileStream = new FileStream(sourcefile, FileMode.Open, FileAccess.Read))
                {
                    // Sets a 4 KiB chunk size for the transfer before the upload starts.
                    client.BufferSize = 4 * 1024;
                    client.UploadFile(fileStream, Path.GetFileName(sourcefile), null);
                }
            }
        }
    }
}
