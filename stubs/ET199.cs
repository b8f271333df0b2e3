// Stand-in for the binding to the ET199 USB key, a device that can't be had here.
// It always answers that no key is present: it returns -1 and writes no serial.
using System.Text;

namespace HTTPScan
{
    public static partial class getpara
    {
        public static int GetSno_et199(StringBuilder sno)
        {
            return -1;
        }
    }
}
