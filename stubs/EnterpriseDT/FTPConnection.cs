// STAND-IN: a replacement for the EnterpriseDT.Net.Ftp (edtFTPnet) library, which NuGet does not
// serve. It holds only the members this program calls, written from its callers (LeagueTasks'
// upload, download and publish, Team.Export, League's owners table, the league settings'
// connection test), and does real FTP through the framework's FtpWebRequest: one request per
// call, the working directory kept here as an absolute server path. ServerAddress may carry a
// port ("127.0.0.1:2121"), since the program never sets one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace EnterpriseDT.Net.Ftp
{
	public enum FTPConnectMode { ACTIVE, PASV }

	public enum FTPTransferType { ASCII, BINARY }

	public delegate void BytesTransferredHandler(object sender, BytesTransferredEventArgs e);

	public class BytesTransferredEventArgs : EventArgs
	{
		public BytesTransferredEventArgs(long byteCount)
		{
			ByteCount = byteCount;
		}

		/// <summary>Bytes of the current file sent or received so far.</summary>
		public long ByteCount { get; private set; }
	}

	public class FTPFile
	{
		public string Name { get; set; }
		public bool Dir { get; set; }
		public DateTime LastModified { get; set; }
	}

	public class FTPConnection
	{
		// A Unix "ls -l" line: type, links, owner, group, size, date, name.
		static readonly Regex ListLine = new Regex(@"^(\S)\S*\s+\d+\s+\S+\s+\S+\s+\d+\s+(\w{3}\s+\d{1,2}\s+[\d:]+)\s(.+)$");

		public string ServerAddress { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public FTPConnectMode ConnectMode { get; set; } = FTPConnectMode.PASV;
		public FTPTransferType TransferType { get; set; } = FTPTransferType.BINARY;
		public bool IsConnected { get; private set; }

		/// <summary>The working directory, an absolute path on the server.</summary>
		public string ServerDirectory { get; private set; } = "/";

		/// <summary>Reply texts that Exists reads as "no such file", besides the 550 code.</summary>
		public List<string> FileNotFoundMessages { get; } = new List<string>();

		public event BytesTransferredHandler BytesTransferred;

		/// <summary>Logs in and starts in the login directory; throws when the server refuses.</summary>
		public void Connect()
		{
			using (var response = Send(null, true, WebRequestMethods.Ftp.PrintWorkingDirectory))
				ServerDirectory = QuotedPath(response.StatusDescription);
			IsConnected = true;
		}

		/// <summary>Each call has its own connection, so nothing stays open to close.</summary>
		public void Close()
		{
			IsConnected = false;
		}

		/// <summary>Throws when the directory does not exist (the server refuses to list it).</summary>
		public void ChangeWorkingDirectory(string dir)
		{
			Send(dir, true, WebRequestMethods.Ftp.ListDirectoryDetails).Close();
			ServerDirectory = Resolve(dir);
		}

		public void CreateDirectory(string dir)
		{
			Send(dir, false, WebRequestMethods.Ftp.MakeDirectory).Close();
		}

		public void DeleteFile(string remoteFile)
		{
			Send(remoteFile, false, WebRequestMethods.Ftp.DeleteFile).Close();
		}

		public void UploadFile(string localPath, string remoteFile)
		{
			FtpWebRequest request = Request(remoteFile, false, WebRequestMethods.Ftp.UploadFile);
			using (Stream source = File.OpenRead(localPath))
			using (Stream target = request.GetRequestStream())
				Copy(source, target);
			request.GetResponse().Close();
		}

		public void DownloadFile(string localPath, string remoteFile)
		{
			using (var response = Send(remoteFile, false, WebRequestMethods.Ftp.DownloadFile))
			using (Stream source = response.GetResponseStream())
			using (Stream target = File.Create(localPath))
				Copy(source, target);
		}

		/// <summary>Lists a directory; the server must give Unix-style lines.</summary>
		public FTPFile[] GetFileInfos(string dir)
		{
			var files = new List<FTPFile>();
			using (var response = Send(dir, true, WebRequestMethods.Ftp.ListDirectoryDetails))
			using (var reader = new StreamReader(response.GetResponseStream()))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					Match m = ListLine.Match(line);
					if (!m.Success || m.Groups[3].Value == "." || m.Groups[3].Value == "..")
						continue;
					files.Add(new FTPFile { Name = m.Groups[3].Value, Dir = m.Groups[1].Value == "d", LastModified = ListDate(m.Groups[2].Value) });
				}
			}
			return files.ToArray();
		}

		/// <summary>False when the server says the file is not there; other failures throw.</summary>
		public bool Exists(string remoteFile)
		{
			try
			{
				Send(remoteFile, false, WebRequestMethods.Ftp.GetDateTimestamp).Close();
				return true;
			}
			catch (WebException e)
			{
				var response = e.Response as FtpWebResponse;
				if (response != null && (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable
					|| FileNotFoundMessages.Any(s => response.StatusDescription.IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0)))
					return false;
				throw;
			}
		}

		FtpWebResponse Send(string path, bool isDir, string method)
		{
			return (FtpWebResponse)Request(path, isDir, method).GetResponse();
		}

		// Relative paths are taken from the working directory; "." and ".." are not resolved.
		string Resolve(string path)
		{
			string full = path.StartsWith("/") ? path : ServerDirectory + "/" + path;
			return "/" + string.Join("/", full.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
		}

		// The URI's path starts with "%2F" so that it is absolute on the server, not under the
		// login directory. A null path asks for the login directory itself.
		FtpWebRequest Request(string path, bool isDir, string method)
		{
			string uri = "ftp://" + ServerAddress + "/";
			if (path != null)
				uri += "%2F" + string.Join("/", Resolve(path).Split('/').Skip(1).Select(Uri.EscapeDataString)) + (isDir ? "/" : string.Empty);
			var request = (FtpWebRequest)WebRequest.Create(uri);
			request.Method = method;
			request.Credentials = new NetworkCredential(UserName, Password);
			request.UsePassive = ConnectMode == FTPConnectMode.PASV;
			request.UseBinary = TransferType == FTPTransferType.BINARY;
			request.KeepAlive = false;
			return request;
		}

		void Copy(Stream source, Stream target)
		{
			var buffer = new byte[8192];
			long total = 0;
			int read;
			while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
			{
				target.Write(buffer, 0, read);
				total += read;
				BytesTransferred?.Invoke(this, new BytesTransferredEventArgs(total));
			}
		}

		// A PWD reply names the directory in double quotes: 257 "/dir" is the current directory.
		static string QuotedPath(string reply)
		{
			int first = reply.IndexOf('"'), last = reply.LastIndexOf('"');
			return last > first ? reply.Substring(first + 1, last - first - 1).Replace("\"\"", "\"") : "/";
		}

		// "Jan 02 10:15" (within the last months, year left out) or "Jan 02  2023".
		static DateTime ListDate(string text)
		{
			text = Regex.Replace(text, @"\s+", " ");
			DateTime date;
			if (DateTime.TryParseExact(text, "MMM d yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				return date;
			date = DateTime.ParseExact(text, "MMM d HH:mm", CultureInfo.InvariantCulture);
			return date > DateTime.Now.AddDays(1) ? date.AddYears(-1) : date;
		}
	}
}
