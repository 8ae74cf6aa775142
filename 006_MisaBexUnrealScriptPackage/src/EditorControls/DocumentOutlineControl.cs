/*
 * A WPF user control for a document outline view; its constructor only loads the layout defined in
 * its XAML and it holds no other logic.
 */
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using System.Windows.Controls;

namespace MisaBex.UnrealScriptPackage.EditorControls 
{
    /// <summary>
    /// Interaction logic for DocumentOutlineControl.xaml
    /// </summary>
    public partial class DocumentOutlineControl : UserControl
    {
        public DocumentOutlineControl()
        {
            this.InitializeComponent();
        }
    }
}
