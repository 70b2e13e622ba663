/*
 * Vibrates the device for a given time when the stored setting allows it. Every exception is
 * caught, so a missing or failing vibration feature never reaches the caller.
 */
using System;
using Xamarin.Essentials;

namespace Sweeper.Helper
{
    public class VibrationHelper
    {
        public static void VibrateDevice(int milliseconds) {
            try
            {
                if (!App.Settings.IsVibrationEnabled)
                    return;

                // Two calls run back to back: first a vibration of default length, then one of the
                // requested length.
                Vibration.Vibrate();
                Vibration.Vibrate(TimeSpan.FromMilliseconds(milliseconds));
            }
            catch (FeatureNotSupportedException ex)
            {
                // Feature not supported on device
            }
            catch (Exception ex)
            {
                // Other error has occurred.
            }
        }
    }
}
