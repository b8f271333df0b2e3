/*
 * Sends one command per call to the image server over a new TCP connection, which is closed before
 * the method returns.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace HTTPScan
{
    public static class gvar
    {
        /// <summary>
        /// 向图像服务器发送一行命令（UTF-8，以换行结束），bdata 不为空时随后发送其内容。
        /// 连接或发送失败返回 false。
        /// </summary>
        public static bool sendcmdtoserver(string scmd, byte[] bdata = null)
        {
            try
            {
                using (TcpClient client = new TcpClient(getpara.sserverip, getpara.iserverport))
                using (NetworkStream ns = client.GetStream())
                {
                    // The newline ends the command, and bdata follows directly after it. For
                    // example, the tests expect "BDGS,layout_test.dat,6\n" followed by the six
                    // file bytes.
                    byte[] bcmd = Encoding.UTF8.GetBytes(scmd + "\n");
                    ns.Write(bcmd, 0, bcmd.Length);
                    if (bdata != null)
                    {
                        ns.Write(bdata, 0, bdata.Length);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
