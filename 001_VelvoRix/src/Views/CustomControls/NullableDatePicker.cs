using System;
using Xamarin.Forms;

namespace VelvoRix.Views.CustomControls
{
    /// <summary>
    /// DatePicker whose NullableDate may be empty; a set date is shown in Date, and a date picked
    /// in Date is copied back to NullableDate.
    /// </summary>
    public class NullableDatePicker : DatePicker
    {
        public static readonly BindableProperty NullableDateProperty =
            BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(NullableDatePicker), null,
                BindingMode.TwoWay, propertyChanged: OnNullableDateChanged);

        public DateTime? NullableDate
        {
            get => (DateTime?)GetValue(NullableDateProperty);
            set => SetValue(NullableDateProperty, value);
        }

        public NullableDatePicker()
        {
            DateSelected += (s, e) => NullableDate = e.NewDate;
        }

        private static void OnNullableDateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is DateTime date)
            {
                ((NullableDatePicker)bindable).Date = date;
            }
        }
    }
}
