using System.Windows.Forms;
using USBToolLite.Log;

namespace USBToolLite
{
    /// <summary>
    /// Numbered from 0: US_Upgrading is 1, US_SUCCESS is 2 and US_FAIL is 3.
    /// </summary>
    public enum UpgradeStatus
    {
        US_START = 0,
        US_Upgrading,
        US_SUCCESS,
        US_FAIL
    }
}
