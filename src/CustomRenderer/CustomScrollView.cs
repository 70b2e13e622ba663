/*
 * Adds a bindable flag, false by default, to a scroll view; its value lives in the bindable
 * property store rather than in a field.
 */
using Xamarin.Forms;

namespace Sweeper.CustomRenderer
{
    public class CustomScrollView : ScrollView
    {
        public static BindableProperty ScrollProperty = BindableProperty.Create("IsScrollingEnabled", typeof(bool), typeof(CustomScrollView), false);
        public bool IsScrollingEnabled
        {
            get
            {
                return (bool)GetValue(ScrollProperty);
            }
            set
            {
                SetValue(ScrollProperty, value);
                // Only a set through this CLR property runs the hook. A binding writes through
                // SetValue on the bindable property directly, so it skips the hook.
                OnBindingContextChanged();
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }
    }
}
