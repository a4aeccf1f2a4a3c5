/*
 * Loads inf.xml once at construction and reads or writes single attribute values in it. Changes
 * stay in memory until savevlu writes the whole file back. A load failure is not thrown; Xmlerror
 * holds its message, or "ok" on success. Two static helpers move a DataTable to and from an XML
 * file.
 */
using System;
using System.Xml;
using System.Data;
namespace RenreZa.app
{
   internal class Cxml
    {   
        XmlDocument XmlConfig;
        public Cxml()
        {
            XmlConfig = new XmlDocument();
            Xmlerror = "ok";
            try
            {
                XmlConfig.Load("inf.xml");
            }
            catch (Exception ex) {
                Xmlerror = ex.Message;
            }
        }
        public string Xmlerror {
            get; private set;
        }
        public void editvlu(string nodename,string nodevalue)
        {
            // Takes the first element with that tag anywhere in the document and sets its first
            // attribute by position, not by name; if nothing matches, the null node throws.
            XmlConfig.GetElementsByTagName(nodename)[0].Attributes[0].Value = nodevalue;
        }
        public void savevlu()
        {
            XmlConfig.Save("inf.xml");
        }
        /// <summary>
        /// 获取inf.xml文件appSettings节点中的值
        /// </summary>
        /// <param name="keyname">键名</param>
        /// <returns></returns>
        public string getvlu(string keyname)
        {
            // The document indexer returns the root only when the root element is named
            // appSettings.
            XmlElement SelectNode = XmlConfig["appSettings"];
            return SelectNode.GetElementsByTagName(keyname)[0].Attributes[0].Value.ToString();
        
        }

        /// <summary>
        /// DataTable数据导出到指定的Xml文件
        /// </summary>
        /// <param name="dt">dataTbale数据</param>
        /// <param name="filePath"></param>
        public static void ExportToXml(DataTable dt, string filePath)
        {
            CMFile.delfile(filePath);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Column 2 DBNull becomes an empty string so that WriteXml writes the field
                // instead of dropping it.
                dt.Rows[i][2] = ((DBNull.Value).Equals(dt.Rows[i][2])) ? string.Empty : dt.Rows[i][2];

            }

            dt.WriteXml(filePath);

        }

        /// <summary>
        /// 从Xml文件获取DataTable数据
        /// </summary>
        /// <param name="filePath">xml文件路径</param>
        /// <returns></returns>
        public static DataTable Xml2Dt(string filePath)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
           try
            {
               ds.ReadXml(filePath);
           }
            catch
           {
               // Any read failure yields an empty table with no columns.
               return dt;
           }
           if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
            }
            return dt;

        }

    }
}
