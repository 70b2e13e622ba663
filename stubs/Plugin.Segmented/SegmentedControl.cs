// Stand-in for the Plugin.Segmented package (not served here): a segmented control whose
// changed selection raises OnSegmentSelected, with the members HighscorePage uses.
using System;
using System.Collections.Generic;
using Plugin.Segmented.Event;
using Xamarin.Forms;

namespace Plugin.Segmented.Control
{
    public class SegmentedControl : View
    {
        public static readonly BindableProperty SelectedSegmentProperty = BindableProperty.Create(
            nameof(SelectedSegment), typeof(int), typeof(SegmentedControl), 0, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var control = (SegmentedControl)bindable;
                control.OnSegmentSelected?.Invoke(control, new SegmentSelectEventArgs { NewValue = (int)newValue });
            });

        public event EventHandler<SegmentSelectEventArgs> OnSegmentSelected;

        /// <summary>
        /// A tap on a segment sets this, as the platform control would.
        /// </summary>
        public int SelectedSegment
        {
            get => (int)GetValue(SelectedSegmentProperty);
            set => SetValue(SelectedSegmentProperty, value);
        }

        public IList<SegmentedControlOption> Children { get; } = new List<SegmentedControlOption>();

        public Color TintColor { get; set; }
        public Color SelectedTextColor { get; set; }
        public Color DisabledColor { get; set; }
    }

    public class SegmentedControlOption
    {
        public string Text { get; set; }
    }
}

namespace Plugin.Segmented.Event
{
    public class SegmentSelectEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }
}
