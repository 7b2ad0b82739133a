/*
 * Shows the pause banner only while a TarifficationPauseMonitor reports a current pause. The
 * monitor is resolved from the shared service provider when the banner loads and released when it
 * unloads, so a banner shown again resubscribes. Refresh runs once on attach and again on every
 * Changed event, and hides the banner whenever CurrentPause is null.
 */
using PeltaZa.BL.DTO.Admission.TarifficationPause;
using PeltaZa.BL.Global;
using PeltaZa.Pages.TarifficationPause;
using Microsoft.Extensions.DependencyInjection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PeltaZa.Controls.TarifficationPause {
    /// <summary>
    /// Red "Tariffication paused since HH:mm" banner, visible while a pause
    /// is active. Subscribes to <see cref="TarifficationPauseMonitor.Changed"/>.
    /// </summary>
    internal sealed class TarifficationPauseBanner : Border {
        /// <summary>
        /// Non-null exactly while subscribed to Changed. Attach and Detach use it to avoid
        /// subscribing twice or unsubscribing when never attached.
        /// </summary>
        private TarifficationPauseMonitor? _monitor;
        private readonly TextBlock _text = new() {
            Foreground = Brushes.White,
            FontWeight = FontWeights.SemiBold,
            FontSize = 14,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
        };

        public TarifficationPauseBanner() {
            Background = new SolidColorBrush(Color.FromRgb(0xC6, 0x28, 0x28));
            Padding = new Thickness(8, 5, 8, 5);
            Child = _text;
            // Stays hidden until Refresh finds a pause.
            Visibility = Visibility.Collapsed;

            Loaded += (_, _) => Attach();
            Unloaded += (_, _) => Detach();
        }

        private void Attach() {
            if (_monitor is not null) return;

            // A failed lookup leaves _monitor null, so the next Loaded tries again.
            try {
                _monitor = ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<TarifficationPauseMonitor>();
            } catch {
                return; // host not ready: stay hidden
            }

            _monitor.Changed += Refresh;
            Refresh();
        }

        private void Detach() {
            if (_monitor is null) return;
            _monitor.Changed -= Refresh;
            // Clearing the field lets a later Loaded resolve and subscribe again.
            _monitor = null;
        }

        private void Refresh() {
            UxTarifficationPause? pause = _monitor?.CurrentPause;

            if (pause is null) {
                Visibility = Visibility.Collapsed;
                return;
            }

            // The start time shows as hours and minutes on a 24-hour clock, so a pause started at
            // 14:05:37 reads '14:05'.
            _text.Text = TpMessages.Format(
                "TarifficationPause_Banner",
                "Tariffication paused since {0}",
                pause.StartedAt.ToString("HH:mm"));
            Visibility = Visibility.Visible;
        }
    }
}
