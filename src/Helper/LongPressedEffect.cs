/*
 * Declares a routing effect that is resolved by name to a platform implementation. It also
 * declares two attached properties, a command and its parameter, that XAML can set on any view for
 * that implementation to read.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Sweeper.Helper
{
    public class LongPressedEffect : RoutingEffect
    {
        /// <summary>
        /// The string is a resolution group and an effect id joined by a dot. It must match the
        /// name each platform exports, or no platform effect is attached.
        /// </summary>
        public LongPressedEffect() : base("Sweeper.LongPressedEffect")
        {
        }

        /// <summary>
        /// Attached, so the value is stored on the target view, not on the effect. A view that
        /// never sets it returns null.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.CreateAttached("Command", typeof(ICommand), typeof(LongPressedEffect), null);

        public static ICommand GetCommand(BindableObject view)
        {
            return (ICommand)view.GetValue(CommandProperty);
        }

        public static void SetCommand(BindableObject view, ICommand value)
        {
            view.SetValue(CommandProperty, value);
        }

        /// <summary>
        /// Typed as object, so any value or binding result can travel with the command.
        /// </summary>
        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.CreateAttached("CommandParameter", typeof(object), typeof(LongPressedEffect), null);

        public static object GetCommandParameter(BindableObject view)
        {
            return view.GetValue(CommandParameterProperty);
        }

        public static void SetCommandParameter(BindableObject view, object value)
        {
            view.SetValue(CommandParameterProperty, value);
        }
    }
}
