/*
 * Embeds an effects control that fills the page; refreshing the page links that control to
 * director.
 */
using System.Windows.Forms;
using DXStudio.Own3D;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Properties
{
    public partial class PropertiesDocumentEffects : UserControlProperties
    {
        public PropertiesDocumentEffects()
        {
            InitializeComponent();
        }

       public override void RefreshData()
        {
            RefreshDataBegin();
            // The link happens between RefreshDataBegin and RefreshDataEnd, like the other
            // properties pages.
            effects1.Link(director);
            RefreshDataEnd();
        }

        public override void CommitData()
        {
            if (ShouldCommit() == false) { return; }
            
        }
    }
}
