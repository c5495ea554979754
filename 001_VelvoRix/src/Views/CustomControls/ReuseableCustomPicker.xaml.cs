/*
 * Wraps a picker in an absolute layout; Picker returns the first child whose exact runtime type is
 * Picker, and First throws if there is none.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.CustomControls
{
	public partial class CustomPicker : AbsoluteLayout
    {
        public CustomPicker()
        {
            InitializeComponent();
        }

        public List<string> ValueStrings { get; set; }
        public Picker Picker
        {
            get { return (Picker)Children.First(x => x.GetType() == (typeof(Picker))); }
        }
    }
}
