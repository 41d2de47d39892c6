/*
 * One-way converter that turns an ErrorDesc into a group header; for example, GroupId 3 and
 * Description "Syntax" become "#3. Syntax". ConvertBack returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Views.ValueConverters
{
    public class GroupByIdAndDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var error = (value as ErrorDesc);
            return $"#{error.GroupId}. {error.Description}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
