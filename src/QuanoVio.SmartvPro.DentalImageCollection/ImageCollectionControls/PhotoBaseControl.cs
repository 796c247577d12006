/*
 * Base user control that holds the inherited rotateType field and three virtual hooks:
 * RefreshImage and SelectNext do nothing, and CanImport always returns true.
 */
using DevExpress.XtraEditors;

namespace QuanoVio.SmartvPro.DentalImageCollection.ImageCollectionControls
{
    public partial class PhotoBaseControl : XtraUserControl
    {
        public RotateType rotateType;
        public PhotoBaseControl()
        {
            InitializeComponent();
        }

        public virtual void RefreshImage()
        {
        }

        public virtual void SelectNext()
        {

        }

        public virtual bool CanImport()
        {
            return true;
        }
    }
}
