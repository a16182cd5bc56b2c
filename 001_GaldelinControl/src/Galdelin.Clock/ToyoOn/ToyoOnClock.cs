/*
 * Shows the local time as HH:mm:ss in a white 24-point label. A one-second DispatcherTimer
 * rewrites the text; it starts on Loaded and stops on Unloaded, so a detached clock stops ticking.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Galdelin.Clock.ToyoOn
{
    /// <summary>
    /// 現在時刻を表示し続ける時計コントロールです。
    /// </summary>
    public class ToyoOnClock : Label
    {
        private readonly DispatcherTimer timer_ = new DispatcherTimer();

        public ToyoOnClock()
        {
            this.FontSize = 24;
            this.Background = Brushes.White;
            this.showNow();
            timer_.Interval = TimeSpan.FromSeconds(1);
            timer_.Tick += (sender, e) => this.showNow();
            // The text is refreshed before the timer starts because the first tick only comes a
            // second later.
            this.Loaded += (sender, e) => { this.showNow(); timer_.Start(); };
            this.Unloaded += (sender, e) => timer_.Stop();
        }

        private void showNow()
        {
            this.Content = DateTime.Now.ToString("HH:mm:ss");
        }
    }
}
