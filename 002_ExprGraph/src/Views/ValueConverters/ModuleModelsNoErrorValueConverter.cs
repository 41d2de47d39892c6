/*
 * One-way converter that reports whether a bound value contains no module with syntax errors. A
 * null value counts as true, an enumerable is searched, and any other value is true only when it
 * equals an int 0. ConvertBack always throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Collections;
using System.Collections.Generic;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Views.ValueConverters
{
    public class ModuleModelsNoErrorValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return true;

            if (value is IEnumerable)
                return Convert((IEnumerable)value);

            // Equals compares the value with a boxed int, so a long 0 or the string "0" gives
            // false.
            return value.Equals(0);
        }

        /// <summary>
        /// Searches nested enumerables and the items of CollectionViewGroups recursively, returning
        /// false at the first ModuleViewModel that has syntax errors. Any other item is ignored,
        /// and an empty collection gives true.
        /// </summary>
        public bool Convert(IEnumerable values)
        {
            foreach (var item in values)
            {
                if (item is IEnumerable)
                {
                    if (Convert(item as IEnumerable))
                        continue;
                    
                    return false;
                }

                if (item is System.Windows.Data.CollectionViewGroup)
                {
                    if (Convert((item as System.Windows.Data.CollectionViewGroup).Items))
                        continue;

                    return false;
                }

                if (item is FourqlModeler.ViewModels.ModuleViewModel && (item as ModuleViewModel).SyntaxErrors.Count > 0)
                    return false;
            }

            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new Exception("ConvertBack not supported for ModuleModelsNoErrorValueConverter");
        }
    }
}
