/*
 * Shows an element only when its bound value is a ModuleViewModel, including a subclass, which
 * gives Visible; anything else, including null, gives Collapsed, so no layout space is kept.
 * ConvertBack always throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Views.ValueConverters
{
    public class ModuleViewModelToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility visibility;

            if (value is ModuleViewModel)
            {
                visibility = Visibility.Visible;
            }
            else
            {
                visibility = Visibility.Collapsed;
            }

            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new Exception("ConvertBack not supported for ModuleViewModelToVisibilityConverter");
        }
    }
}
