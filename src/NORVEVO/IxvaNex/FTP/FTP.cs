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
        /// Returns the entries of dir, or null on any failure, including an empty listing, where
        /// rawDirList stays null and Split throws.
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
                string rawDirList = null;

                try
                {
                    while (ftpReader.Peek() != -1)
                    {
                        // Lines are joined with "|" and split again below, so a name containing
                        // "|" comes back as two entries, and the trailing "|" leaves an empty last
                        // element.
                        rawDirList += (ftpReader.ReadLine() + "|");
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

                ftpReader.Close();
                ftpStream.Close();
                ftpResponse.Close();
                ftpRequest = null;

                string[] arToReturn = rawDirList.Split("|".ToCharArray());

                List<string> filenames = new List<string>();
                if (filnameOnly)
                {
                    // Keeps only the text after the last '\' or '/', e.g. "logs/a.csv" gives
                    // "a.csv"; empty entries are dropped here only.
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
        /// Errors are swallowed. FileMode.Create truncates an existing local file, so a transfer
        /// that fails midway leaves a partial file.
        /// </summary>
        public void DownloadFile(string remoteFile, string localFile)
        {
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
            }

        }

        /// <summary>
        /// Returns an empty array when the request fails and the bytes read so far when reading
        /// fails midway.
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
                }

                ftpStream.Close();
                ftpResponse.Close();
                ftpRequest = null;

            }
            catch
            {
            }

            return fileStream.ToArray();

        }

        public string DownloadFileAsAsciiString(string remoteFile)
        {
            byte[] byteArrayOfDownload = DownloadFileAsByteArray(remoteFile);

            // ASCII turns every byte above 127 into '?'.
            string str = System.Text.Encoding.ASCII.GetString(byteArrayOfDownload);

            return str;
        }






        /// <summary>
        /// Unlike the other methods this has no catch, so connection or file errors reach the
        /// caller. FileMode.Open requires the local file to exist.
        /// </summary>
        public void upload(string remoteFile, string localFile)
        {
            ftpRequest = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(host + "/" + remoteFile);
            ftpRequest.Credentials = new System.Net.NetworkCredential(user, pass);
            ftpRequest.UseBinary = true;
            ftpRequest.UsePassive = true;
            ftpRequest.KeepAlive = true;
            ftpRequest.Method = System.Net.WebRequestMethods.Ftp.UploadFile;
            ftpStream = ftpRequest.GetRequestStream();
            FileStream localFileStream = new FileStream(localFile, FileMode.Open);
            byte[] byteBuffer = new byte[bufferSize];
            int bytesSent = localFileStream.Read(byteBuffer, 0, bufferSize);

            while (bytesSent != 0)
            {
                ftpStream.Write(byteBuffer, 0, bytesSent);
                bytesSent = localFileStream.Read(byteBuffer, 0, bufferSize);
            }

            localFileStream.Close();
            ftpStream.Close();
            ftpRequest = null;
        }
    }
}
