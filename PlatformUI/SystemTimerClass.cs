/*
 * Blocks the calling thread for ms milliseconds; zero or negative values return at once.
 */
using System.Threading;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 阻塞等待定时
    /// </summary>
    public class SystemTimerClass
    {
        public void timer_(int ms)
        {
            if (ms > 0)
                Thread.Sleep(ms);
        }
    }
}
