/*
 * Holds the text of the current expression and its Result, raising a property-change notification
 * with the property's name on every set, even when the value is unchanged.
 */
using FourqlModeler.Calculcations;
using System;

namespace FourqlModeler.ViewModels
{
    public class ResultViewModel : BaseViewModel
    {
        private String currentExpression;
        public String CurrentExpression
        {
            get
            {
                return currentExpression;
            }
            set
            {
                currentExpression = value;
                RaisePropertyChanged("CurrentExpression");
            }
        }

        private Result result;
        public Result Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
                RaisePropertyChanged("Result");
            }
        }
    }
}
