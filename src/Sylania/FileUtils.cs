/*
 * Wraps System.IO reads and writes so that failures return null or false instead of throwing,
 * strips byte order marks, walks directory trees, copies a build output only when it is newer, and
 * unpacks an in-memory zip into the app storage folder. Storage reads append the caller's name to
 * App.GetStoragePath(). Writes create any missing parent folders through DirectoryUtils before
 * writing.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Sylania
{
    //文件读取等不确定行为在这里记录
    [SLua.CustomLuaClassAttribute]
    public static class FileUtils
    {

        /// <summary>
        /// Appends ext unless the name already ends with it: ("save", ".txt") gives "save.txt",
        /// ("save.txt", ".txt") stays as is, and a null name comes back null.
        /// </summary>
        public static string WithExt(string filename, string ext)
        {
            return (filename == null || filename.EndsWith(ext)) ? filename : filename + ext;
        }

        /// <summary>
        /// Drops a leading U+FEFF from text that is already decoded and logs fn; text without one,
        /// empty text or null comes back unchanged.
        /// </summary>
        public static string StripBOM(string text, string fn)
        {
            if (string.IsNullOrEmpty(text) || text[0] != '\uFEFF') return text;
            App.GetLogger().Warn("File", "Read", "detect bom {0}", fn);
            return text.Substring(1);
        }

        /// <summary>
        /// Strips the three-byte UTF-8 byte order mark into a new array: five bytes in gives two
        /// out, and a file holding only the mark gives an empty array.
        /// </summary>
        public static byte[] StripBOM(byte[] bytes, string fn)
        {
            if (bytes != null && bytes.Length > 2 && bytes[0] == 239 && bytes[1] == 187 && bytes[2] == 191)
            {
                App.GetLogger().Warn("File", "Read", "detect bom {0}", fn);
                byte[] data = new byte[bytes.Length - 3];
                Array.Copy(bytes, 3, data, 0, data.Length);
                bytes = data;
            }
            return bytes;
        }

        public static bool Exists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// A missing file and a failed read both return null, and the catch logs nothing, so
        /// callers cannot tell the two apart.
        /// </summary>
        public static string ReadAllText(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    return File.ReadAllText(path);
                }
            }
            catch (Exception)
            {
                
            }
            return null;
        }

        public static byte[] ReadAllBytes(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    return File.ReadAllBytes(path);
                }
            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// Null data returns false without touching the disk. The parent folder is created first
        /// because File.WriteAllBytes will not create it. Any exception is logged and returns
        /// false.
        /// </summary>
        public static bool WriteAllBytes(string path, byte[] data)
        {
            if(data != null)
            {
				try
				{
					DirectoryUtils.CreateDirectoryForFile(path);
					File.WriteAllBytes(path, data);
					return true;
				}
				catch (System.Exception ex)
				{
					UnityEngine.Debug.LogError(ex);
				}
			}
			return false;
        }

		public static bool WriteAllText(string path, string text)
		{
			if (text != null)
			{
				try
				{
					DirectoryUtils.CreateDirectoryForFile(path);
					File.WriteAllText(path, text);
					return true;
				}
				catch (System.Exception ex)
				{
					UnityEngine.Debug.LogError(ex);
				}
			}
			return false;
		}

        /// <summary>
        /// Appends depth first, putting a directory's own files before those of its subdirectories.
        /// A file path adds just itself, a missing path adds nothing, and entries already in the
        /// list are not checked for duplicates.
        /// </summary>
        public static void CollectFiles(string path, List<string> filelist)
        {
            if(!Directory.Exists(path))
            {
                if(File.Exists(path))
                    filelist.Add(path);
                return;
            }
            
            var files = Directory.GetFiles(path);
            foreach(var filename in files)
            {
                filelist.Add(filename);
            }
            var dirs = Directory.GetDirectories(path);
            foreach(var dirname in dirs)
            {
                CollectFiles(dirname, filelist);
            }
        }

        /// <summary>
        /// Returns false only when the source is missing; a skipped copy also returns true, and
        /// exceptions from File.Copy propagate to the caller.
        /// </summary>
        public static bool UpdateFile(string dst_dir, string dst_filename, string src_filepath)
        {
            // The two parts are joined by plain concatenation, so dst_dir must end with a
            // separator.
            var dst_filepath = dst_dir + dst_filename;

            DirectoryUtils.CreateDirectory(dst_dir);

            if (!File.Exists(src_filepath))
            {
                UnityEngine.Debug.LogError(src_filepath + " not found. build it first.");
                return false;
            }

            if (File.Exists(dst_filepath))
            {
                var src_file_info = new FileInfo(src_filepath);
                var dst_file_info = new FileInfo(dst_filepath);
                // Equal timestamps count as up to date, so only a strictly newer source is copied.
                if (src_file_info.LastWriteTime <= dst_file_info.LastWriteTime)
                {
                    UnityEngine.Debug.LogWarning("[SKIP] 目标文件比源文件更新，忽略本次更新: " + dst_filename);
                    return true;
                }
            }

            File.Copy(src_filepath, dst_filepath, true);
            UnityEngine.Debug.Log("[UPDATE] " + dst_filename);
            return true;
        }

        public static byte[] ReadBytesFromStorage(string strFileName)
        {
            return ReadAllBytes(App.GetStoragePath() + strFileName);
        }

        public static string ReadTextFromStorage(string strFileName)
        {
            return ReadAllText(App.GetStoragePath() + strFileName);
        }

		/// <summary>
		/// Returns true only if every entry was written. An entry resolving outside the folder sets
		/// the result to false, but the remaining entries still unpack. An exception stops
		/// extraction.
		/// </summary>
		public static bool SaveZipToStorage(string ZipID, byte[] ZipByte, string password)
		{
			bool result = true;
			FileStream stream = null;
			ICSharpCode.SharpZipLib.Zip.ZipInputStream zipInput = null;
			ICSharpCode.SharpZipLib.Zip.ZipEntry entry = null;

			ZipID = App.GetStoragePath() + "/" + ZipID;
			UnityEngine.Debug.Log(ZipID);
			if (Directory.Exists(ZipID) == false)
			{
				Directory.CreateDirectory(ZipID);
			}
			// The base ends in exactly one slash so the prefix test below rejects siblings: with
			// base "/s/pack/", "/s/pack2/a.txt" fails and "/s/pack/a.txt" passes.
			string base_full_path = Path.GetFullPath(ZipID).Replace('\\', '/').TrimEnd('/') + "/";

			try
			{
				using (Stream reader = new MemoryStream(ZipByte))
				{
					zipInput = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(reader);
					if (string.IsNullOrEmpty(password) == false)
					{
						zipInput.Password = password;
					}
					while ((entry = zipInput.GetNextEntry()) != null)
					{
						// Entries with no name are skipped without affecting the result.
						if (!string.IsNullOrEmpty(entry.Name))

						{
							string file_path = System.IO.Path.Combine(ZipID, entry.Name);

							file_path = file_path.Replace('\\', '/');

							string full_path = Path.GetFullPath(file_path).Replace('\\', '/');
							if (!full_path.StartsWith(base_full_path, StringComparison.Ordinal))
							{
								UnityEngine.Debug.LogError("zip entry outside target directory: " + entry.Name);
								result = false;
								continue;
							}

							// A name ending in a slash is a directory entry and has no data to
							// copy.
							if (file_path.EndsWith("/"))

							{
								Directory.CreateDirectory(file_path);
								continue;
							}

							// Parent folders are created too: a zip need not hold directory entries.
							DirectoryUtils.CreateDirectoryForFile(file_path);
							stream = File.Create(file_path);

							int size = 2048;
							byte[] data = new byte[size];

							while (true)
							{
								// Read returns 0 at the end of the current entry, which ends the
								// copy into this file.
								size = zipInput.Read(data, 0, data.Length);
								if (size > 0)
								{
									stream.Write(data, 0, size);
								}
								else
								{
									break;
								}
							}

							stream.Close();
							stream = null;
						}
					}
				}
			}
			catch (Exception ex)
			{
				UnityEngine.Debug.Log(ex.ToString());
				result = false;
			}
			finally
			{
				// Closes a file left open when an exception interrupted its copy.
				if (stream != null)

				{
					stream.Close();
					stream.Dispose();
				}

				if (zipInput != null)

				{
					zipInput.Close();
					zipInput.Dispose();
				}

				if (entry != null)
				{
					entry = null;
				}
				// Both collections run after every call, whether it succeeded or not.
				GC.Collect();
				GC.Collect(1);
			}

			return result;
		}
	}
}
