/*
 * Static settings read from appSettings the first time getpara is used. The fields are public and
 * writable, so they can be overwritten at run time, as the tests do.
 */
using System;
using System.Configuration;

namespace HTTPScan
{
    /// <summary>
    /// 参数，从 App.config 的 appSettings 读取，键名与字段名相同。
    /// </summary>
    public static partial class getpara
    {
        public static string strDatabase = ConfigurationManager.AppSettings["strDatabase"];//数据库名
        public static string scurksdm = ConfigurationManager.AppSettings["scurksdm"];//考试代码
        public static string scurkmdm = ConfigurationManager.AppSettings["scurkmdm"];//科目代码
        public static string sslid = ConfigurationManager.AppSettings["sslid"];
        public static string stydkt = ConfigurationManager.AppSettings["stydkt"];
        public static string skhqz = ConfigurationManager.AppSettings["skhqz"];
        /// <summary>
        /// Convert.ToInt32 turns a missing key (null) into 0, but non-numeric text throws, which
        /// surfaces as a TypeInitializationException on the first use of getpara.
        /// </summary>
        public static int icurkmsheetcnt = Convert.ToInt32(ConfigurationManager.AppSettings["icurkmsheetcnt"]);//每科张数
        public static int icurkmkeycnt = Convert.ToInt32(ConfigurationManager.AppSettings["icurkmkeycnt"]);
        public static int isbksh = Convert.ToInt32(ConfigurationManager.AppSettings["isbksh"]);
        /// <summary>
        /// Accepts only "true" or "false" in any letter case; a missing key gives false.
        /// </summary>
        public static bool btyjzs = Convert.ToBoolean(ConfigurationManager.AppSettings["btyjzs"]);
        public static int tyjzs = Convert.ToInt32(ConfigurationManager.AppSettings["tyjzs"]);
        /// <summary>
        /// The test helpers open their MySQL connections with this string and insert strDatabase
        /// into their SQL.
        /// </summary>
        public static string sconn = ConfigurationManager.AppSettings["sconn"];//数据库连接
        public static string sserverip = ConfigurationManager.AppSettings["sserverip"];//图像服务器
        public static int iserverport = Convert.ToInt32(ConfigurationManager.AppSettings["iserverport"]);
        /// <summary>
        /// FormVermm compares the typed password with this value verbatim.
        /// </summary>
        public static string smm = ConfigurationManager.AppSettings["smm"];//操作密码
        public static string ssysno = ConfigurationManager.AppSettings["ssysno"];//系统序列号
        public static string sscandir = ConfigurationManager.AppSettings["sscandir"];//扫描目录
    }
}
