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

            return value.Equals(0);
        }

        public bool Convert(IEnumerable values)
        {
            foreach (var i in values)
            {
                if (i is IEnumerable)
                {
                    if (Convert(i as IEnumerable))
                        continue;
                    
                    return false;
                }

                if (i is System.Windows.Data.CollectionViewGroup)
                {
                    if (Convert((i as System.Windows.Data.CollectionViewGroup).Items))
                        continue;

                    return false;
                }

                if (i is FourqlModeler.ViewModels.ModuleViewModel && (i as ModuleViewModel).SyntaxErrors.Count > 0)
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
