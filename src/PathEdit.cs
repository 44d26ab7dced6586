/*
 * Helpers for Windows file system paths: turning a drive-letter path on a mapped network drive
 * into its remote form, replacing characters that are invalid in names, and checking whether a
 * folder can be reached. For a UNC path, the reachability check pings the server first, so an
 * unreachable server gives false without Directory.Exists being called. Ping failures are logged
 * through the shared static logger, not thrown.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Net.NetworkInformation;

namespace SolnoLio
{
	public class PathEdit
	{
		private static LogDelegateWindows log = new LogDelegateWindows("PathEdit");

		/// <summary>
		/// Windows networking call that reports the remote name behind a local device such as "Z:",
		/// writing it into remoteName and returning 0 on success.
		/// </summary>
		[DllImport(
		  "mpr.dll",
		  EntryPoint = "WNetGetConnection",
		  CharSet = CharSet.Unicode,
		  SetLastError = true)]
		public static extern int WNetGetConnection(
			[MarshalAs(UnmanagedType.LPTStr)] string localName,
			[MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName,
			ref int length);

		public static string convertMappedPath(string folderPath)
		{
			StringBuilder sb = new StringBuilder(512);
			// Passed by ref as the buffer length in characters, matching the 512-character
			// capacity of sb.
			int size = sb.Capacity;
			// look for the {LETTER}: combination ...
			if (folderPath.Length > 2 && folderPath[1] == ':')
			{
				char c = folderPath[0];

				if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
				{
					// ... and try to get the remote path}
					int error = WNetGetConnection(folderPath.Substring(0, 2), sb, ref size);

					// A nonzero result, for example for a drive that is not mapped, leaves the
					// path returned unchanged; a bare "Z:" is never converted because the length
					// must exceed 2.
					if (error == 0)
					{
						// combine the base folder with the rest of the local path
						int l = System.IO.Path.GetPathRoot(folderPath).Length;
						// Example: "Z:\docs\a.txt" with Z mapped to "\\srv\share" has a root "Z:\"
						// of length 3, leaving "docs\a.txt", which combines to
						// "\\srv\share\docs\a.txt".
						string path = System.IO.Path.GetFullPath(folderPath).Substring(l);
						return System.IO.Path.Combine(sb.ToString().TrimEnd(), path);
					}
				}
			}

			return folderPath;
		}
        
		/// <summary>
		/// Path separators and colons are replaced too, so the result is meant as a single name
		/// component, e.g. "a/b:c" becomes "a_b_c".
		/// </summary>
		public static string convertToValidFilename(string name)
		{
			string retValue = name;
			for (int i = 0; i < Path.GetInvalidPathChars().Length; i++)
			{
				retValue = retValue.Replace(Path.GetInvalidPathChars()[i], '_');
			}

			for (int i = 0; i < Path.GetInvalidFileNameChars().Length; i++)
			{
				retValue = retValue.Replace(Path.GetInvalidFileNameChars()[i], '_');
			}

			return retValue;
		}

		public static bool pathReachable(string path)
		{
			bool included = true;

			// For "\\srv\share\x" the server is "srv"; with no further backslash, as in "\\srv",
			// all text after the leading pair is used.
			if (path.StartsWith(@"\\", StringComparison.CurrentCultureIgnoreCase))
			{
				string drive = path.Substring(2);
				int slash = drive.IndexOf(@"\");
				string server = slash >= 0 ? drive.Substring(0, slash) : drive;
				included = IsDriveReachable(server);
			}

			// Local paths skip the ping and rely on Directory.Exists alone.
			if (included)
			{
				included = Directory.Exists(path);
			}

			return included;
		}

		public static bool IsDriveReachable(string serverName)
		{
			bool retVal = false;
			try
			{
				// Timeout is in milliseconds: a server that does not reply within 5 seconds
				// counts as unreachable.
				int timeout = 5000;
				using (Ping pingSender = new Ping())
				{
					// Time-to-live 128 with fragmentation disabled, sending a 32-byte zero-filled
					// payload.
					PingOptions options = new PingOptions(128, true);
					options.DontFragment = true;
					byte[] buffer = new byte[32];

					PingReply reply = pingSender.Send(serverName, timeout, buffer, options);

					if (reply != null && IPStatus.Success == reply.Status)
					{
						retVal = true;
					}
				}
			}
			catch (PingException ex)
			{
				// Only ping and socket exceptions are caught and logged, leaving the result false;
				// other exception types propagate to the caller.
				log.logError(string.Format("Connection Error: {0}", (ex.InnerException ?? ex).Message));
			}
			catch (System.Net.Sockets.SocketException sex)
			{
				log.logError(string.Format("Connection Error: {0}", (sex.InnerException ?? sex).Message));
			}

			return retVal;
		}
        
		public static bool isDirectory(string path)
		{
			bool retVal = false;
			// The attributes are read only for a path that exists, so a missing one gives false.
			if (Directory.Exists(path))
			{
				FileAttributes fileAttr = File.GetAttributes(path);
				if ((fileAttr & FileAttributes.Directory) == FileAttributes.Directory)
				{
					retVal = true;
				}
			}
			return retVal;
		}
	}
}
