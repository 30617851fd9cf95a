using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;


namespace NORVEVO.IxvaNex.FTP
{
    /// <summary>
    /// Wraps FtpWebRequest for list, download and upload. The request, response and stream are
    /// shared fields, so one instance must not run two transfers at once.
    /// </summary>
    public class Ftp
    {
        string host;
        string user;
        string pass;

        System.Net.FtpWebRequest ftpRequest = null;
        System.Net.FtpWebResponse ftpResponse = null;
        Stream ftpStream = null;
        /// <summary>
        /// Chunk size in bytes for every read and write loop below.
        /// </summary>
        int bufferSize = 2048;

        public Ftp(string host, string user, string pass)
        {
            this.host = host;
            this.user = user;
            this.pass = pass;
        }

        private void InitCommand(string name)
        {
            ftpRequest = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(host + "/" + name);
            ftpRequest.Credentials = new System.Net.NetworkCredential(user, pass);
            ftpRequest.UseBinary = true;
            ftpRequest.UsePassive = true;
            ftpRequest.KeepAlive = true;
        }

        /// <summary>
        /// Returns the entries of dir, none for an empty folder, or null on any failure, a listing
        /// that breaks off midway included.
        /// </summary>
        public string[] GetDirectoryListing(string dir, bool filnameOnly = false)
        {
            try
            {
                InitCommand(dir);

                ftpRequest.Method = System.Net.WebRequestMethods.Ftp.ListDirectory;

                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();

                ftpStream = ftpResponse.GetResponseStream();
                StreamReader ftpReader = new StreamReader(ftpStream);
                string rawDirList = "";

                try
                {
                    while (ftpReader.Peek() != -1)
                    {
                        // Lines are joined with "|" and split again below, so a name containing
                        // "|" comes back as two entries; empty entries are dropped there.
                        rawDirList += (ftpReader.ReadLine() + "|");
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    // A partial listing is no listing: Split below throws and null is returned.
                    rawDirList = null;
                }

                ftpReader.Close();
                ftpStream.Close();
                ftpResponse.Close();
                ftpRequest = null;

                string[] arToReturn = rawDirList.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                List<string> filenames = new List<string>();
                if (filnameOnly)
                {
                    // Keeps only the text after the last '\' or '/', e.g. "logs/a.csv" gives
                    // "a.csv".
                    foreach (string str in arToReturn)
                    {
                        if (str != "")
                        {
                            string[] strParts = str.Split(new char[] { '\\', '/' });
                            filenames.Add(strParts[strParts.Count() - 1]);
                        }
                    }

                    arToReturn = filenames.ToArray();
                }


                return (arToReturn);
            }
            catch
            {
                return (null);
            }
        }

        /// <summary>
        /// Returns true only when the whole file was fetched. FileMode.Create truncates an existing
        /// local file, so a transfer that fails midway leaves a partial file and returns false.
        /// </summary>
        public bool DownloadFile(string remoteFile, string localFile)
        {
            bool complete = false;
            try
            {
                InitCommand(remoteFile);

                ftpRequest.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;

                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();

                ftpStream = ftpResponse.GetResponseStream();

                FileStream localFileStream = new FileStream(localFile, FileMode.Create);

                byte[] byteBuffer = new byte[bufferSize];
                int bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);
                try
                {
                    while (bytesRead > 0)
                    {
                        localFileStream.Write(byteBuffer, 0, bytesRead);
                        bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);
                    }
                    complete = true;
                }
                catch
                {
                }

                localFileStream.Close();
                ftpStream.Close();
                ftpResponse.Close();
                ftpRequest = null;
            }
            catch
            {
                ftpResponse?.Close();
            }
            return complete;
        }

        /// <summary>
        /// Returns null when the request fails or reading fails midway.
        /// </summary>
        public byte[] DownloadFileAsByteArray(string remoteFile)
        {
            List<byte> fileStream = new List<byte>();

            try
            {
                InitCommand(remoteFile);

                ftpRequest.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;

                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();

                ftpStream = ftpResponse.GetResponseStream();

                try
                {
                    byte[] byteBuffer = new byte[bufferSize];
                    int byteRead;

                    while ((byteRead = ftpStream.Read(byteBuffer, 0, bufferSize)) > 0)
                    {
                        // byteBuffer is reused on the next Read, so the filled part is copied out
                        // first.
                        byte[] templist = new byte[byteRead];
                        Array.Copy(byteBuffer, templist, byteRead);

                        fileStream.AddRange(templist);
                    }
                }
                catch
                {
                    fileStream = null;
                }

                ftpStream.Close();
                ftpResponse.Close();
                ftpRequest = null;

            }
            catch
            {
                fileStream = null;
            }

            return fileStream?.ToArray();

        }

        public string DownloadFileAsAsciiString(string remoteFile)
        {
            byte[] byteArrayOfDownload = DownloadFileAsByteArray(remoteFile);

            // ASCII turns every byte above 127 into '?'. A failed download gives null.
            string str = byteArrayOfDownload == null ? null : System.Text.Encoding.ASCII.GetString(byteArrayOfDownload);

            return str;
        }






        /// <summary>
        /// Unlike the other methods this has no catch, so connection or file errors reach the
        /// caller, with both streams closed. FileMode.Open requires the local file to exist.
        /// </summary>
        public void upload(string remoteFile, string localFile)
        {
            ftpRequest = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(host + "/" + remoteFile);
            ftpRequest.Credentials = new System.Net.NetworkCredential(user, pass);
            ftpRequest.UseBinary = true;
            ftpRequest.UsePassive = true;
            ftpRequest.KeepAlive = true;
            ftpRequest.Method = System.Net.WebRequestMethods.Ftp.UploadFile;
            using (ftpStream = ftpRequest.GetRequestStream())
            using (FileStream localFileStream = new FileStream(localFile, FileMode.Open))
            {
                byte[] byteBuffer = new byte[bufferSize];
                int bytesSent = localFileStream.Read(byteBuffer, 0, bufferSize);

                while (bytesSent != 0)
                {
                    ftpStream.Write(byteBuffer, 0, bytesSent);
                    bytesSent = localFileStream.Read(byteBuffer, 0, bufferSize);
                }

                localFileStream.Close();
                ftpStream.Close();
            }
            ftpRequest = null;
        }
    }
}
