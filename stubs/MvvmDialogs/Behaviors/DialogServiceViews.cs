// Stand-in for the MvvmDialogs library, which no package registry here serves.
using System.Collections.Generic;
using System.Windows;

namespace MvvmDialogs.Behaviors
{
    /// <summary>
    /// Attached property that registers a view, so that a dialog opened by its view model gets the
    /// view's window as owner.
    /// </summary>
    public static class DialogServiceViews
    {
        public static readonly DependencyProperty IsRegisteredProperty = DependencyProperty.RegisterAttached(
            "IsRegistered", typeof(bool), typeof(DialogServiceViews), new PropertyMetadata(false, IsRegisteredChanged));

        internal static readonly List<FrameworkElement> Views = new List<FrameworkElement>();

        public static bool GetIsRegistered(DependencyObject target)
        {
            return (bool)target.GetValue(IsRegisteredProperty);
        }

        public static void SetIsRegistered(DependencyObject target, bool value)
        {
            target.SetValue(IsRegisteredProperty, value);
        }

        private static void IsRegisteredChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement view = (FrameworkElement)target;
            if ((bool)e.NewValue)
            {
                Views.Add(view);
            }
            else
            {
                Views.Remove(view);
            }
        }
    }
}
