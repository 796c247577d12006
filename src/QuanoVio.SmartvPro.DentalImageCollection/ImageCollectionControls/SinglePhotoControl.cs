/*
 * Shows the shared DentitionData.DentitionImages list as a one-column vertical tile grid, with
 * each tile drawing an item's Thumbnail. GetImageList and SelectNext both rebind the grid to that
 * same list; SelectNext first inserts a new entry at the front. When focus moves, the selected
 * item's Id is stored in SelectedId and subscribers to SelectIndexChangedHandler are notified.
 * RefreshImage reloads the first selected item's thumbnail from its Path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using QuanoVio.SmartvPro.DentitionHelper;

namespace QuanoVio.SmartvPro.DentalImageCollection.ImageCollectionControls
{
    public partial class SinglePhotoControl : PhotoBaseControl
    {
        List<DentitionImage> imageList = new List<DentitionImage>();
        /// <summary>
        /// 记录选中的图片是那一张
        /// </summary>
        public string SelectedId { get; set; }
        public EventHandler SelectIndexChangedHandler;

        public SinglePhotoControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 重新获取图片集合
        /// </summary>
        public void GetImageList()
        {
            // Resets the inherited rotateType to HoriFlip on every reload.
            rotateType = RotateType.HoriFlip;

            // Clearing DataSource first makes the grid rebuild its rows from the list's current
            // contents, even though the same list instance is assigned again.
            gridImage.DataSource = null;

            gridImage.DataSource = DentitionData.DentitionImages;
        }
        /// <summary>
        /// 刷新图片
        /// </summary>
        public override void RefreshImage()
        {
            // Only the first selected row is used; with no selection, or a row that is not a
            // DentitionImage, nothing changes.
            var rows = tileViewImage.GetSelectedRows();
            var dentitionImage = rows.Length > 0 ? tileViewImage.GetRow(rows[0]) as DentitionImage : null;
            if (dentitionImage == null)
            {
                return;
            }
            // The image is read again from disk through Path, and RefreshRow repaints only that
            // one tile.
            dentitionImage.Thumbnail = null;
            dentitionImage.Thumbnail = ImageHelper.ReadImageFile(dentitionImage.Path);
            tileViewImage.RefreshRow(rows[0]);
        }
        public bool CheckNull()
        {
            // True only when the list has at least one entry and its first entry's Path is null or
            // empty, as with an entry added by SelectNext, which sets no Path.
            if (DentitionData.DentitionImages.Count() > 0 && string.IsNullOrEmpty(DentitionData.DentitionImages[0].Path))
            {
                return true;
            }
            return false;
        }

        public override void SelectNext()
        {
            // Index 0 makes the new entry the first tile. Its Id is built from the current time,
            // and it starts with an empty Pos list.
            DentitionData.DentitionImages.Insert(0, new DentitionImage() { 
                Id = DateTime.Now.ToString("yyyyMMddhhmmssffff"), IsInGrid = true ,CreateTime = DateTime.Now,Pos = new List<int>()
            });
            // Same rebind as GetImageList, so the inserted entry appears.
            gridImage.DataSource = null;
            gridImage.DataSource = DentitionData.DentitionImages;
        }


        /// <summary>
        /// 切换选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tileViewImage_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The sender passed to SelectIndexChangedHandler is the first selected row handle (an
            // int), and the event args are null.
            var rows = tileViewImage.GetSelectedRows();
            if (rows.Length > 0)
            {
                var dentitionImage = tileViewImage.GetRow(rows[0]) as DentitionImage;
                SelectedId = dentitionImage.Id;
                if (rows.Length > 0)
                {
                    SelectIndexChangedHandler?.Invoke(rows[0], null);
                }
            }
        }
        /// <summary>
        /// 设置图像大小，尽量用原图显示，不然效果不佳
        /// </summary>
        /// <param name="bmp">Bitmap</param>
        /// <param name="width">宽</param>
        /// <param name="height">高</param>
        /// <returns>指定宽高的图像对象</returns>
        private Bitmap ResizeImage(Bitmap bmp, int width, int height)
        {
            // 屏幕维度和图像维度
            float widthDemension = (float)bmp.Width / width;
            // The larger source-to-target ratio decides the scale. For example, 2000x1000 into
            // 400x400 gives ratios 5 and 2.5, so 5 is used and the result is 400x200. This keeps
            // the aspect ratio and fits within both bounds.
            float heightDemension = (float)bmp.Height / height;
            float demension = widthDemension >= heightDemension ? widthDemension : heightDemension;
            Graphics graphics = null;
            try
            {
                float widthNew = (int)(bmp.Width / demension);
                float heightNew = (int)(bmp.Height / demension);
                Bitmap newBmp = new Bitmap((int)widthNew, (int)heightNew);
                graphics = Graphics.FromImage(newBmp);
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(bmp, new Rectangle(0, 0, (int)widthNew, (int)heightNew), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                graphics.Dispose();
                return newBmp;
            }
            catch
            {
                // Any failure while creating or drawing the bitmap returns null instead of
                // throwing.
                return null;
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
        }



    }
}
