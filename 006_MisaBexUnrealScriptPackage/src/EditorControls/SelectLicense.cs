/*
 * Runs a WPF license-selection dialog. Picking a license shows its text, and that change, a radio
 * button change or a text edit each recalculate which controls are enabled: the radio buttons
 * first, then Ok and Purchase. Ok and Cancel close the dialog by setting DialogResult.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Xml;

namespace MisaBex.UnrealScriptPackage.EditorControls
{
    /// <summary>
    /// Interaction logic for SelectLicense.xaml
    /// </summary>
    public partial class SelectLicense : Window
    {
        public SelectLicense()
        {
            InitializeComponent();
        }

        private void ComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 shows the parsed non-commercial terms. Index 1 loads an empty document,
            // which clears earlier text. Any other index, including -1 for no selection, leaves
            // the current text.
            if (LicenseSelector.SelectedIndex == 0)
            {
                FlowDocument document = (FlowDocument)XamlReader.Load(XmlReader.Create(new StringReader(
                            @"  <FlowDocument xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"">
                                <Paragraph>If you agree with the two statements below, click on the Ok button to proceed with your non-commercial download.</Paragraph>
                                <Paragraph>1. My use of software products is for personal non-commercial purposes.</Paragraph>
                                <Paragraph>2. I understand that technical support will be provided by community self-help and user forums (via the Software Support link above), but cannot get committed support with a non-commercial license.</Paragraph>
                            </FlowDocument>")));

                LicenseText.Document = document;
            }
            if (LicenseSelector.SelectedIndex == 1)
            {
                FlowDocument document = (FlowDocument)XamlReader.Load(XmlReader.Create(new StringReader(
                            @"  <FlowDocument xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"">
                            </FlowDocument>")));

                LicenseText.Document = document;
            }

            CalcStateButtons();
        }

        private void CalcStateButtons()
        {
            // Skips every update while the window is not active, so changes before activation
            // leave the control states unchanged.
            if (!this.IsActive) return;

            CalcRadioButton();
            CalcOkState();
            CalcPurchaseState();
        }

        private void CalcRadioButton()
        {
            // Index -1 disables both options and forces the server option checked. Index 0 enables
            // and checks only the server option. Index 1 or higher enables both and keeps the
            // user's choice.
            LicenseKeySelection.IsEnabled = LicenseSelector.SelectedIndex >= 1;

            if (!LicenseKeySelection.IsEnabled)
            {
                LicenseKeySelection.IsChecked = false;
                ObtainFromLicenseServer.IsEnabled = true;
                ObtainFromLicenseServer.IsChecked = true;
            }

            // Runs after the block above, so for index -1 it disables the server option that was
            // just enabled.
            ObtainFromLicenseServer.IsEnabled = LicenseSelector.SelectedIndex >= 0;
        }

        private void CalcOkState()
        {
            // Needs a selection and either the server option, or the key option with non-blank
            // user name and selector text and licenseChecked true.
            Ok.IsEnabled = LicenseSelector.SelectedIndex >= 0 &&
                    ((ObtainFromLicenseServer.IsChecked ?? false) ||
                    ((LicenseKeySelection.IsChecked ?? false) && !String.IsNullOrWhiteSpace(userName.Text) &&
                          !String.IsNullOrWhiteSpace(LicenseSelector.Text) && licenseChecked));
        }

        private void CalcPurchaseState()
        {
            Purchase.IsEnabled = LicenseSelector.SelectedIndex >= 0;
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;            
        }

        private void RadioButtonChecked(object sender, RoutedEventArgs e)
        {
            CalcStateButtons();
        }

        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            CalcStateButtons();
            // Clears licenseChecked after the recalculation above has already used its previous
            // value.
            RerequestLicenseState();
        }

        private bool licenseChecked = false;

        private void RerequestLicenseState()
        {
            licenseChecked = false;
        }
    }
}
