/*
 * Hosts the general preferences page: an empty page on UserControlProperties, with only
 * designer-set size.
 */
namespace DXStudio.Instruments.Properties
{
    public partial class PropertiesPreferences : DXStudio.Instruments.Properties.UserControlProperties
    {
        public PropertiesPreferences()
        {
            InitializeComponent();
        }
    }
}
