/*
 * Page code-behind whose constructor only loads the layout built from its XAML.
 */
namespace VelvoRix.Views
{
    public partial class ViewDocumentView
    {
        public ViewDocumentView()
        {
            InitializeComponent();
        }
    }
}
