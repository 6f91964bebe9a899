/*
 * Lists, reads, downloads and uploads files and creates directories on one FTP server. Credentials
 * and the base address live in static properties that callers set first. Each method builds a
 * fresh FtpWebRequest from FtpUrl plus a path, attaches a new NetworkCredential and runs one
 * request. CreateDirectories builds a whole path by listing each parent level with DirectoryList
 * and calling CreateDirectory for each missing part.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace Coms
{
    public static class FTP
    {
        public static String Username { private get; set; }
        public static String Password { private get; set; }

        private static String _URL;
        public static String FtpUrl
        {
            private get { return "ftp://" + _URL; }
            set { _URL = value; }
        }

        /// <summary>
        /// Built on each read, so later changes to Username or Password reach the next request.
        /// </summary>
        private static NetworkCredential Credentials { get { return new NetworkCredential(Username, Password); } }

        public static String[] DirectoryList(String Path)
        {
            // Path is appended with no separator, so it must start with "/" unless FtpUrl already
            // ends with one.
            FtpWebRequest FWR = WebRequest.Create(FtpUrl + Path) as FtpWebRequest;
            FWR.Method = WebRequestMethods.Ftp.ListDirectory;
            FWR.Credentials = Credentials;

            FtpWebResponse Response = FWR.GetResponse() as FtpWebResponse;
            using(Response)
            using (StreamReader Out = new StreamReader(Response.GetResponseStream()))
                return Out.ReadToEnd().Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Where(Name => Name != "." && Name != "..").ToArray();
        }

        public static void GetFile(String FilePath, String TargetDir, String File)
        {
            FtpWebRequest FWR = WebRequest.Create(FtpUrl + "/" + FilePath) as FtpWebRequest;
            FWR.Method = WebRequestMethods.Ftp.DownloadFile;
            FWR.Credentials = Credentials;
            FWR.UseBinary = true;

            using(FileStream Stream = new FileStream(TargetDir + "/" + File, FileMode.Create, FileAccess.Write))
            using (Stream FtpStream = (FWR.GetResponse() as FtpWebResponse).GetResponseStream())
                FtpStream.CopyTo(Stream);
        }

        public static String[] ReadFile(String FilePath)
        {
            FtpWebRequest FWR = WebRequest.Create(FtpUrl + "/" + FilePath) as FtpWebRequest;
            FWR.Method = WebRequestMethods.Ftp.DownloadFile;
            FWR.Credentials = Credentials;
            FWR.UseBinary = true;

            // Empty lines are dropped, so a blank line in the file does not take an index; callers
            // that read by position count only non-empty lines.
            using(StreamReader Out = new StreamReader((FWR.GetResponse() as FtpWebResponse).GetResponseStream()))
                return Out.ReadToEnd().Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        }

        public static void PutFile(String FilePath, String DirectoryPath = null)
        {
            if (!File.Exists(FilePath))
                throw new FileNotFoundException("File No Longer Exists : " + FilePath);

            // The remote name is the local file name under DirectoryPath. For "C:\out\a.csv" and
            // "/reports" the target is FtpUrl + "/reports/a.csv"; a null DirectoryPath puts the
            // file directly under FtpUrl.
            FtpWebRequest FWR = WebRequest.Create(FtpUrl + DirectoryPath + "/" + Path.GetFileName(FilePath)) as FtpWebRequest;
            FWR.Method = WebRequestMethods.Ftp.UploadFile;
            FWR.Credentials = Credentials;
            FWR.UseBinary = true;

            try
            {
                using(FileStream Stream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using(Stream FtpStream = FWR.GetRequestStream())
                    Stream.CopyTo(FtpStream);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception occurred when trying to put file {0} to FTP.", Path.GetFileName(FilePath));
                throw e;
            }
        }

        public static void CreateDirectories(String Directory)
        {
            String Prior = "/";

            // For "a/b" this lists "/" and creates "/a" if absent, then lists "/a/" and creates
            // "/a/b" if absent. Each level costs one listing request, and names must match
            // exactly.
            foreach (String Part in Directory.Split("/".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                var List = DirectoryList(Prior);
                if (!List.Contains(Part))
                    CreateDirectory(Prior + Part);
                Prior = Prior + Part + "/";
            }
        }

        public static void CreateDirectory(String Directory)
        {
            FtpWebRequest FWR = WebRequest.Create(FtpUrl + Directory) as FtpWebRequest;
            FWR.Method = WebRequestMethods.Ftp.MakeDirectory;
            FWR.Credentials = Credentials;

            // Any status other than PathnameCreated is thrown inside the try and caught below, as
            // is any request error. A failed or already existing directory therefore only writes a
            // console line, and the method returns normally.
            try
            {
                using (FtpWebResponse Response = FWR.GetResponse() as FtpWebResponse)
                    switch (Response.StatusCode)
                    {
                        case FtpStatusCode.PathnameCreated:
                            Console.WriteLine("Created directory " + Directory + " on " + FtpUrl);
                            break;

                        default:
                            throw new Exception("Failed to create new directory " + Directory + "on File Server.");
                    }
            }
            catch
            {
                Console.WriteLine("Failed to create directory " + Directory + " on " + FtpUrl + "; Directory may already exist.");
            }
        }
    }
}
