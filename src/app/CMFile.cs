/*
 * Deletes a file only when it exists.
 */
using System.IO;

namespace RenreZa.app
{
    /// <summary>
    /// 文件操作
    /// </summary>
    class CMFile
    {
        /// <summary>
        /// 删除文件,文件不存在时不做处理
        /// </summary>
        public static void delfile(string filePath)
        {
            // A missing file is skipped instead of throwing.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }
    }
}
