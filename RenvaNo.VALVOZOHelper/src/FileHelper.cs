/*
 * Gathers file lists from disk and reads text files into strings. GetAllFies first adds the root's
 * own files through GetAllDirFiles, then hands the root's subdirectories to GetAllDirsFiles, which
 * adds each directory's files and recurses depth-first into its children. All three fill one
 * shared Hashtable keyed by full path with the last write time as value; GetFilesByExts instead
 * searches a single directory with several patterns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace RenvaNo.VALVOZOHelper
{
    //System.IO.File System.IO.Directory 
    //FileStream StreamWriter
    public class FileHelper
    {
        /// <summary>
        /// 通用方法,获取指定目录及其子目录下所有文件。
        ///
        ///最后的结果是通过集合Hashtable返回的(完整路径,最后修改时间)。
        /// </summary>
        public static System.Collections.Hashtable GetAllFies(string dir)
        {
            System.Collections.Hashtable filesList = new System.Collections.Hashtable();
            DirectoryInfo fileDire = new DirectoryInfo(dir);
            // A missing root throws FileNotFoundException naming the directory's full path, rather
            // than returning an empty table.
            if (!fileDire.Exists)
            {
                throw new System.IO.FileNotFoundException("目录:" + fileDire.FullName + "没有找到!");
            }

            GetAllDirFiles(fileDire, filesList);
            GetAllDirsFiles(fileDire.GetDirectories(), filesList);                     
            return filesList;
        }

        //针对目录的递归调用
        public static void GetAllDirsFiles(IEnumerable<DirectoryInfo> dirs, System.Collections.Hashtable filesList)
        {
            //遍历目录
            foreach (DirectoryInfo dir in dirs)
            {
                //遍历目录下对应的文件
                foreach (FileInfo file in dir.GetFiles("*.*"))
                {
                    // Keys are full paths, so each file is one entry; the value is its
                    // LastWriteTime.
                    filesList.Add(file.FullName,file.LastWriteTime );
                }
                //递归调用下级目录
                GetAllDirsFiles(dir.GetDirectories(), filesList);
            }
        }

        
        public static void GetAllDirFiles(DirectoryInfo dir, System.Collections.Hashtable filesList)
        {
            foreach( FileInfo file in dir.GetFiles("*.*") )
            {
                filesList.Add(file.FullName, file.LastWriteTime);
            }
        }

        //读取文本文件内容(最多读取5MB)
        public static string OpenForTextFromTxt(string sourceTxtFile)
        {
            using (FileStream fs = new FileStream(sourceTxtFile, FileMode.Open, FileAccess.Read))
            {
                // One Read call into a 5 MB buffer, decoded with the system default code page;
                // bytes past that limit are not returned.
                byte[] buff = new byte[1024 * 1024 * 5];
                int iLen = fs.Read(buff, 0, buff.Length);
                return System.Text.Encoding.Default.GetString(buff, 0, iLen);
            }
        }

        

        public static FileInfo[] GetFilesByExts(string path, string sExtents)
        {
            DirectoryInfo dir = new DirectoryInfo(path );

            try
            {
                string[] arrExt = sExtents.Split('|');
                if (arrExt.Length == 0 || arrExt == null)
                {
                    return null;
                }
                else
                {
                    IEnumerable<FileInfo> fList = null;
                    // Each non-empty pattern is a separate GetFiles search whose results are
                    // appended, e.g. "*.txt|*.csv" gives the .txt files followed by the .csv
                    // files; a file that matches two patterns is listed twice.
                    foreach (string item in arrExt )
                    {
                        if (string.IsNullOrEmpty(item)) {
                            continue;
                        }
                        if(fList == null ) fList = dir.GetFiles(item);
                        else fList = fList.Concat<FileInfo>(dir.GetFiles(item)) ;
                    }
                    return fList == null ? null : fList.ToArray() ;
                }
            }
            catch (Exception e)
            {
                // Errors such as a missing directory are written to the console, and the method
                // falls through to return null.
                Console.WriteLine("文件列表获取错误:{0}", e.Message );
            }
            finally {
                dir = null;
            }

            return null;
        }
        
    }
}
