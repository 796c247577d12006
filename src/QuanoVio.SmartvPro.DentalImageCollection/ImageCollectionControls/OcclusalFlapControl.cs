/*
 * Lays out four image slots (pe1 to pe4) with a tile strip for extra images beneath them, all
 * backed by the shared DentitionData.DentitionImages list. An image's Index holds its slot number,
 * parsed from the editor name, and IsInGrid marks it as sitting in the strip, where Index is 0 and
 * its sequence info is reset through SetItemInfo. Selection is either a slot (currentEdit) or a
 * tile (currentTileViewItem); FocusPictureEdit and SetItemFocus each clear the other's state.
 * Mouse handlers start drags, and the drop handlers move or swap images between slots and the
 * strip, then raise SelectIndexChangedHandler or DragIndexChangedHandler.
 */
namespace QuanoVio.SmartvPro.DentalImageCollection.ImageCollectionControls
{
    using DevExpress.Utils.Layout;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base.ViewInfo;
    using DevExpress.XtraGrid.Views.Tile;
    using DevExpress.XtraGrid.Views.Tile.ViewInfo;
    using QuanoVio.Interface.DatabaseAdapter;
    using QuanoVio.SmartvPro.DentitionHelper;
    using QuanoVio.SmartvPro.GlobalConfig;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public class OcclusalFlapControl : PhotoBaseControl
    {
        /// <summary>
        /// Raised with the newly selected DentitionImage as sender, or a null sender when an empty
        /// slot is selected; the event args passed here are always null.
        /// </summary>
        public EventHandler SelectIndexChangedHandler;
        /// <summary>
        /// Raised after a drop. Its sender is a two-id list for a slot-to-slot swap, a three-id
        /// list ending in an empty string when a tile replaces an occupied slot, or the moved
        /// DentitionImage when the target slot was empty.
        /// </summary>
        public EventHandler DragIndexChangedHandler;
        /// <summary>
        /// Set on mouse down over a slot; cleared on mouse up or by the first move that reaches the
        /// drag test.
        /// </summary>
        private bool mouseDown;
        /// <summary>
        /// Screen coordinates from Control.MousePosition, captured at mouse down.
        /// </summary>
        private Point prevPosition;
        private Color oriBorderColor;
        /// <summary>
        /// The highlighted slot editor; null while a tile is selected.
        /// </summary>
        private PictureEdit currentEdit;
        /// <summary>
        /// Non-null means the selection is in the strip, which makes CanImport false and changes
        /// the paths taken by RefreshImage, SelectNext and PictureEdit_DragDrop.
        /// </summary>
        private DentitionImage currentTileViewItem;
        /// <summary>
        /// Hit info from a plain left press on a tile; TileView_MouseMove starts a drag only while
        /// it is set.
        /// </summary>
        private TileViewHitInfo downHitInfo;

        /// <summary>
        /// Slot number 1 to 4 of the focused editor, or -1 while a tile is selected.
        /// </summary>
        public int SelectedIndex { get; set; }
        public string SelectedId { get; set; }
        public OcclusalFlapControl()
        {
            InitializeComponent();
            // Read before FocusPictureEdit(pe1) below recolors pe1, so it holds the unfocused
            // border color that later deselected editors get back.
            oriBorderColor = pe1.Properties.Appearance.BorderColor;
            // gridImage sits in the same panel but fails the cast, so it gets only the grid
            // handlers wired below.
            foreach (Control control in tpPics.Controls)
            {
                var pictureEdit = control as PictureEdit;
                if (pictureEdit != null)
                {
                    pictureEdit.DragDrop += PictureEdit_DragDrop;
                    pictureEdit.DragOver += PictureEdit_DragOver;
                    pictureEdit.MouseDown += PictureEdit_MouseDown;
                    pictureEdit.MouseMove += PictureEdit_MouseMove;
                    pictureEdit.MouseUp += pictureEdit_MouseUp;
                }
            }

            // Leaves pe1 as currentEdit, so a new control starts with slot 1 selected.
            FocusPictureEdit(pe1);

            gridImage.DragDrop += GridControl_DragDrop;
            gridImage.DragOver += GridControl_DragOver;

            tileViewImage.MouseDown += TileView_MouseDown;
            tileViewImage.MouseMove += TileView_MouseMove;
        }
        private void tileViewImage_ItemClick(object sender, TileViewItemClickEventArgs e)
        {
            SetItemFocus(tileViewImage.FocusedRowHandle);
        }
        #region 图片编辑框相关
        /// <summary>
        /// Puts the image into the focused slot, falling back to pe1 when a tile is selected. If
        /// the slot already shows an image, that image is pushed to the strip first: flagged
        /// IsInGrid, Index set to 0, sequence info cleared, and the strip shown. A null image does
        /// nothing beyond the pe1 fallback.
        /// </summary>
        public void GetImage(DentitionImage image)
        {
            if (currentEdit == null)
            {
                pe1.Focus();
                currentEdit = pe1;
            }


            if (image != null)
            {
                if (currentEdit.Image != null)
                {
                    // 第二次赋值后显示Tile行
                    gridImage.Visible = true;
                    // The displaced image is found in the shared list by its slot Index, not by
                    // Id.
                    int editIndex = (currentEdit.Tag as DentitionImage).Index;
                    int index = DentitionData.DentitionImages.FindIndex(i => i.Index == editIndex);
                    DentitionData.DentitionImages[index].IsInGrid = true;
                    DentitionData.DentitionImages[index].Index = 0;
                    SetItemInfo(DentitionData.DentitionImages[index].DataItemId, 0, 0);
                    gridImage.DataSource = null;
                    // GetBindingList builds a new list on every call, so the strip is a snapshot
                    // that has to be rebound after each IsInGrid change.
                    gridImage.DataSource = GetBindingList(true);
                }
                // For example, editor "pe3" gives the image Index 3.
                image.Index = int.Parse(currentEdit.Name.Replace("pe", ""));
                SelectedId = image.Id;
                currentEdit.Tag = image;
                currentEdit.Image = ImageHelper.ReadImageFile(image.Path);
                SelectIndexChangedHandler?.Invoke(currentEdit.Tag, null);
            }
        }

        /// <summary>
        /// 获取Tile数据源
        /// </summary>
        /// <param name="isInGrid"></param>
        /// <returns></returns>
        private List<DentitionImage> GetBindingList(bool isInGrid = false)
        {
            // With the default false this yields the slot images; with true it yields the strip
            // contents.
            return DentitionData.DentitionImages.Where(i => i.IsInGrid == isInGrid).ToList();
        }
        public override bool CanImport()
        {
            return currentTileViewItem == null;
        }
        /// <summary>
        /// Reloads the selected image from disk. For a slot it replaces the editor image; for a
        /// tile it reloads Thumbnail, the field colImage displays, and repaints that row.
        /// </summary>
        public override void RefreshImage()
        {
            if (currentTileViewItem == null)
            {
                currentEdit.Image = ImageHelper.ReadImageFile((currentEdit.Tag as DentitionImage).Path);
            }
            else
            {
                // Takes the first selected row handle, so the tile view must have a selection
                // here.
                var rowIndex = tileViewImage.GetSelectedRows()[0];
                var selectedImage = tileViewImage.GetRow(rowIndex) as DentitionImage;
                selectedImage.Thumbnail = ImageHelper.ReadImageFile(selectedImage.Path);
                tileViewImage.RefreshRow(rowIndex);
            }
        }

        /// <summary>
        /// Moves the highlight one slot to the right, for example pe2 to pe3, and then reports the
        /// new slot's image or null. It does nothing from slot 4 or while a tile is selected.
        /// </summary>
        public override void SelectNext()
        {
            if (currentTileViewItem != null)
            {
                return;
            }
            if (currentEdit != null)
            {
                int index = int.Parse(currentEdit.Name.Replace("pe", ""));
                if (index == 4)
                {
                    return;
                }
                index++;
                string childName = "pe" + index;
                foreach (Control control in tpPics.Controls)
                {
                    var edit = control as PictureEdit;
                    if (edit != null && edit.Name == childName)
                    {
                        FocusPictureEdit(edit);
                    }
                }

                // currentEdit is now the newly focused editor, since FocusPictureEdit replaced it.
                if (currentEdit.Tag != null)
                {
                    SelectIndexChangedHandler?.Invoke(currentEdit.Tag, null);
                }
                else
                {
                    SelectIndexChangedHandler?.Invoke(null, null);
                }
            }
        }


        #endregion

        #region 行Tag相关
        private void PictureEdit_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Handles drops on a slot. A tile dragged in takes the slot and sends any image already
        /// there to the strip; a slot dragged in swaps with the target, or moves and leaves its own
        /// slot empty.
        /// </summary>
        private void PictureEdit_DragDrop(object sender, DragEventArgs e)
        {
            var edit = sender as PictureEdit;

            if (DentitionData.DentitionImages.Count() < 1)
            {
                return;
            }

            var oldImage = edit.Tag as DentitionImage;
            int currentDataIndex = -1;

            // Confirmation is asked only when the target slot already holds an image and the drag
            // comes from a tile (no focused slot) or from a different slot; Cancel aborts the
            // drop.
            if (((currentEdit == null && oldImage != null) ||
                 (currentEdit != null && oldImage != null && currentEdit.Name != edit.Name)) &&
                DevExpress.XtraEditors.XtraMessageBox.Show("是否交换图像位置？","提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            // Tile source: the selected tile's image leaves the strip and takes the target's slot
            // number.
            if (currentTileViewItem != null)
            {
                int newIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == currentTileViewItem.Id);
                int oldIndex = -1;
                if (oldImage != null)
                {
                    oldIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == (edit.Tag as DentitionImage).Id);
                }
                DentitionData.DentitionImages[newIndex].IsInGrid = false;
                DentitionData.DentitionImages[newIndex].Index = int.Parse(edit.Name.Replace("pe", ""));
                edit.Image = ImageHelper.ReadImageFile(DentitionData.DentitionImages[newIndex].Path);
                edit.Tag = DentitionData.DentitionImages[newIndex];

                // The displaced image goes to the strip with Index 0 and its sequence info reset.
                if (oldImage != null)
                {
                    DentitionData.DentitionImages[oldIndex].IsInGrid = true;
                    DentitionData.DentitionImages[oldIndex].Index = 0;
                    SetItemInfo(DentitionData.DentitionImages[oldIndex].DataItemId, 0, 0);
                    DragIndexChangedHandler?.Invoke(new List<string>() { DentitionData.DentitionImages[newIndex].Id, DentitionData.DentitionImages[oldIndex].Id, string.Empty }, null);
                }
                else
                {
                    // Target was empty: the strip hides once no images remain in it.
                    if (GetBindingList(true).Count > 0)
                    {
                        gridImage.DataSource = GetBindingList(true);
                    }
                    else
                    {
                        gridImage.Visible = false;
                    }

                    DragIndexChangedHandler?.Invoke(DentitionData.DentitionImages[newIndex], null);

                }

                Thread.Sleep(100);

                // Rebinds in every tile case so the strip drops the moved image and shows any
                // displaced one.
                gridImage.DataSource = null;
                gridImage.DataSource = GetBindingList(true);

            }
            else
            {
                // Slot source: currentEdit is the slot pressed at mouse down, so dropping onto
                // itself changes nothing.
                if (edit.Name == currentEdit.Name)
                {
                    return;
                }
                if (oldImage != null)
                {
                    currentDataIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == oldImage.Id);
                    // A property snapshot of the source image, taken before its Index is
                    // overwritten, supplies the path and id used below.
                    DentitionImage beforeImage = new DentitionImage();
                    int index = DentitionData.DentitionImages.FindIndex(i => i.Id == (currentEdit.Tag as DentitionImage).Id);
                    ObjectAssignment(DentitionData.DentitionImages[index], beforeImage);
                    // For example, dragging pe1 onto an occupied pe3 gives the source image Index
                    // 3 and the target's image Index 1.
                    DentitionData.DentitionImages[index].Index = int.Parse(edit.Name.Replace("pe", ""));
                    edit.Image = ImageHelper.ReadImageFile(beforeImage.Path);
                    edit.Tag = DentitionData.DentitionImages[index];

                    DentitionData.DentitionImages[currentDataIndex].Index = int.Parse(currentEdit.Name.Replace("pe", ""));
                    currentEdit.Image = ImageHelper.ReadImageFile(DentitionData.DentitionImages[currentDataIndex].Path);
                    currentEdit.Tag = oldImage;
                    DragIndexChangedHandler?.Invoke(new List<string>() { beforeImage.Id, oldImage.Id }, null);
                }
                else
                {
                    // Target empty: the source image moves over with the target's slot number and
                    // its old slot is cleared.
                    oldImage = currentEdit.Tag as DentitionImage;
                    int oldIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == oldImage.Id);
                    DentitionData.DentitionImages[oldIndex].Index = int.Parse(edit.Name.Replace("pe", ""));
                    edit.Image = ImageHelper.ReadImageFile(DentitionData.DentitionImages[oldIndex].Path);
                    edit.Tag = DentitionData.DentitionImages[oldIndex];
                    DragIndexChangedHandler?.Invoke(oldImage, null);
                    currentEdit.Image = null;
                    currentEdit.Tag = null;
                }
            }
            // Focus follows the drop target, which also clears any tile selection.
            FocusPictureEdit(edit);
        }

        /// <summary>
        /// 是否开始进行拖拽行为
        /// </summary>
        private void PictureEdit_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing a slot ends any tile selection before the slot is focused.
            currentTileViewItem = null;
            var edit = sender as PictureEdit;
            if (edit == null)
            {
                return;
            }

            mouseDown = true;
            prevPosition = MousePosition;
            FocusPictureEdit(edit);

            if (currentEdit.Tag != null)
            {
                SelectIndexChangedHandler?.Invoke(currentEdit.Tag, null);
            }
            else
            {
                SelectIndexChangedHandler?.Invoke(null, null);
            }
        }

        /// <summary>
        /// 根据上一个位置和当前位置的比较判断是否发起拖放事件
        /// </summary>
        private void PictureEdit_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown && currentEdit != null)
            {
                var edit = sender as PictureEdit;
                Size dragSize = SystemInformation.DragSize;
                // Rectangle of SystemInformation.DragSize centered on prevPosition; for a 4x4 size
                // at (100,100) it spans 98 to 102 on each axis, and a move point outside it starts
                // the drag.
                var dragRect = new Rectangle(new Point(prevPosition.X - (dragSize.Width / 2), prevPosition.Y - (dragSize.Height / 2)), dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    object dragData = currentEdit.Tag;
                    // Empty slots start no drag; returning here keeps mouseDown set until mouse
                    // up.
                    if (dragData == null)
                    {
                        return;
                    }
                    // DoDragDrop returns only when the drag ends, so the drop handlers have
                    // already run by the next line.
                    edit.DoDragDrop(dragData, DragDropEffects.Move);
                    downHitInfo = null;
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
                // Reached after any move that passed the empty-slot check, so a drag can start
                // only from the first such move after a press.
                mouseDown = false;
            }
        }

        private void pictureEdit_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void FocusPictureEdit(PictureEdit newEdit)
        {
            currentTileViewItem = null;
            // Dims the tile focus border while a slot holds the selection.
            tileViewImage.FocusBorderColor = Color.FromArgb(45, 45, 48);
            if (currentEdit != null && newEdit != currentEdit)
            {
                currentEdit.Properties.Appearance.BorderColor = oriBorderColor;
            }
            var tag = newEdit.Tag as DentitionImage;
            if (tag != null)
            {
                SelectedId = tag.Id;
            }
            else
            {
                SelectedId = string.Empty;
            }
            SelectedIndex = int.Parse(newEdit.Name.Replace("pe", ""));
            // Slots 1 and 2 set Right rotation and slots 3 and 4 set Left; any other number keeps
            // the previous rotateType.
            if (SelectedIndex >= 1 && SelectedIndex <= 2)
            {
                rotateType = RotateType.Right;
            }
            else if (SelectedIndex >= 3 && SelectedIndex <= 4)
            {
                rotateType = RotateType.Left;
            }
            currentEdit = newEdit;
            // Blue border marks the focused slot; SetItemFocus restores oriBorderColor when a tile
            // takes over.
            currentEdit.Properties.Appearance.BorderColor = Color.FromArgb(0, 122, 204);
        }
        #endregion

        #region Tile拖拽相关
        private void GridControl_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Sends the focused slot's image back to the strip, clearing the slot and resetting its
        /// sequence info, then focuses row 0, which is not necessarily the moved image. The drag
        /// data is not read; nothing happens if no slot is focused or it is empty, as after a drag
        /// that began on a tile.
        /// </summary>
        private void GridControl_DragDrop(object sender, DragEventArgs e)
        {
            if (currentEdit != null && currentEdit.Tag != null)
            {
                var oldImage = currentEdit.Tag as DentitionImage;

                currentEdit.Image = null;
                currentEdit.Tag = null;

                int oldIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == oldImage.Id);
                DentitionData.DentitionImages[oldIndex].IsInGrid = true;
                DentitionData.DentitionImages[oldIndex].Index = 0;
                SetItemInfo(DentitionData.DentitionImages[oldIndex].DataItemId, 0, 0);
                gridImage.DataSource = null;
                gridImage.DataSource = GetBindingList(true);

                Thread.Sleep(100);
                SetItemFocus(0);
            }
        }

        private void TileView_MouseDown(object sender, MouseEventArgs e)
        {
            // Ignores presses on an empty strip or when the shared list has no images.
            if ((sender as TileView).DataRowCount < 1 || DentitionData.DentitionImages == null || DentitionData.DentitionImages.Count() < 1)
            {
                return;
            }

            TileView view = sender as TileView;
            downHitInfo = null;
            TileViewHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo != null && hitInfo.RowHandle >= 0)
            {
                SetItemFocus(hitInfo.RowHandle);

                // With a modifier key held the tile is still focused, but no drag is armed.
                if (ModifierKeys != Keys.None)
                {
                    return;
                }

                if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
                {
                    downHitInfo = hitInfo;
                }
            }
        }

        private void TileView_MouseMove(object sender, MouseEventArgs e)
        {
            TileView view = sender as TileView;
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // Same drag test as the slot editors, centered on the press point in the view's
                // client coordinates.
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2,
                    downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    object dragData = view.GetRow(downHitInfo.RowHandle);
                    if (dragData == null)
                    {
                        return;
                    }
                    // The drag data is the tile's row, but PictureEdit_DragDrop works from
                    // currentTileViewItem set at mouse down.
                    view.GridControl.DoDragDrop(dragData, DragDropEffects.Move);
                    downHitInfo = null;
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }
        /// <summary>
        /// Selects the tile at a row handle, reports it, and removes the slot highlight. index must
        /// point to a data row, since the row's Id is read without a null check.
        /// </summary>
        public void SetItemFocus(int index)
        {
            SelectedIndex = -1;
            currentTileViewItem = tileViewImage.GetRow(index) as DentitionImage;
            SelectedId = currentTileViewItem.Id;
            SelectIndexChangedHandler?.Invoke(currentTileViewItem, null);
            if (currentEdit != null)
            {
                currentEdit.Properties.Appearance.BorderColor = oriBorderColor;
                currentEdit = null;
            }
            tileViewImage.FocusBorderColor = Color.FromArgb(0, 122, 204);
        }
        #endregion

        /// <summary>
        /// Passes the values to the film adapter; every call in this control passes 0 and 0 when an
        /// image moves into the strip.
        /// </summary>
        public void SetItemInfo(long dataItemId, long sequenceId, int sequenceIndex)
        {
            DbAdapterFactory.GetDentalFilmAdapterInstance().UpdateSequenceInfo(dataItemId, sequenceId, sequenceIndex);
        }

        /// <summary>
        ///  两个对象赋值 源对象属性赋值  目标对象同名属性
        /// </summary>
        /// <typeparam name="T">源类型</typeparam>
        /// <typeparam name="U">赋值类型</typeparam>
        /// <param name="sourceObj">源对象</param>
        /// <param name="targetObj">目标对象</param>
        public static void ObjectAssignment<T, U>(T sourceObj, U targetObj) where T : class where U : class
        {
            // Copies each public property of T whose name U also has, using T's PropertyInfo for
            // both read and write, so targetObj must be a T; in its one call here both are
            // DentitionImage. Values are copied as they are, so reference-type properties end up
            // shared.
            Type t1 = typeof(T);
            Type t2 = typeof(U);
            PropertyInfo[] ps = t1.GetProperties();
            PropertyInfo[] ps2 = t2.GetProperties();

            foreach (var p in ps)
            {
                if (ps2.Where(i => i.Name == p.Name).FirstOrDefault() != null)
                {
                    var value = p.GetValue(sourceObj, null);
                    p.SetValue(targetObj, value, null);
                }
            }
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            this.tpPics = new DevExpress.Utils.Layout.TablePanel();
            this.gridImage = new DevExpress.XtraGrid.GridControl();
            this.tileViewImage = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.colImage = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.pe4 = new DevExpress.XtraEditors.PictureEdit();
            this.pe3 = new DevExpress.XtraEditors.PictureEdit();
            this.pe2 = new DevExpress.XtraEditors.PictureEdit();
            this.pe1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tpPics)).BeginInit();
            this.tpPics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileViewImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // colImage
            // 
            this.colImage.FieldName = "Thumbnail";
            this.colImage.MinWidth = 25;
            this.colImage.Name = "colImage";
            this.colImage.Visible = true;
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 94;
            // 
            // tpPics
            // 
            this.tpPics.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F)});
            this.tpPics.Controls.Add(this.gridImage);
            this.tpPics.Controls.Add(this.pe4);
            this.tpPics.Controls.Add(this.pe3);
            this.tpPics.Controls.Add(this.pe2);
            this.tpPics.Controls.Add(this.pe1);
            this.tpPics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpPics.Location = new System.Drawing.Point(0, 0);
            this.tpPics.Margin = new System.Windows.Forms.Padding(0);
            this.tpPics.Name = "tpPics";
            this.tpPics.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F)});
            this.tpPics.Size = new System.Drawing.Size(1266, 672);
            this.tpPics.TabIndex = 0;
            // 
            // gridImage
            // 
            this.gridImage.AllowDrop = true;
            this.tpPics.SetColumn(this.gridImage, 0);
            this.tpPics.SetColumnSpan(this.gridImage, 9);
            this.gridImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridImage.Location = new System.Drawing.Point(0, 470);
            this.gridImage.MainView = this.tileViewImage;
            this.gridImage.Margin = new System.Windows.Forms.Padding(0);
            this.gridImage.Name = "gridImage";
            this.tpPics.SetRow(this.gridImage, 3);
            this.gridImage.Size = new System.Drawing.Size(1266, 202);
            this.gridImage.TabIndex = 4;
            this.gridImage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tileViewImage});
            this.gridImage.Visible = false;
            // 
            // tileViewImage
            // 
            this.tileViewImage.Appearance.EmptySpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.tileViewImage.Appearance.EmptySpace.Options.UseBackColor = true;
            this.tileViewImage.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colImage});
            this.tileViewImage.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(177)))), ((int)(((byte)(253)))));
            this.tileViewImage.GridControl = this.gridImage;
            this.tileViewImage.Name = "tileViewImage";
            this.tileViewImage.OptionsTiles.AllowPressAnimation = false;
            this.tileViewImage.OptionsTiles.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tileViewImage.OptionsTiles.ItemBackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            this.tileViewImage.OptionsTiles.ItemSize = new System.Drawing.Size(160, 120);
            this.tileViewImage.TileColumns.Add(new DevExpress.XtraEditors.TableLayout.TableColumnDefinition());
            this.tileViewImage.TileColumns.Add(new DevExpress.XtraEditors.TableLayout.TableColumnDefinition());
            this.tileViewImage.TileColumns.Add(new DevExpress.XtraEditors.TableLayout.TableColumnDefinition());
            this.tileViewImage.TileRows.Add(new DevExpress.XtraEditors.TableLayout.TableRowDefinition());
            this.tileViewImage.TileRows.Add(new DevExpress.XtraEditors.TableLayout.TableRowDefinition());
            this.tileViewImage.TileRows.Add(new DevExpress.XtraEditors.TableLayout.TableRowDefinition());
            tableSpan1.ColumnSpan = 3;
            tableSpan1.RowSpan = 3;
            this.tileViewImage.TileSpans.Add(tableSpan1);
            tileViewItemElement1.Column = this.colImage;
            tileViewItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement1.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileViewItemElement1.Text = "colImage";
            tileViewItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileViewImage.TileTemplate.Add(tileViewItemElement1);
            this.tileViewImage.ItemClick += new DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler(this.tileViewImage_ItemClick);
            // 
            // pe4
            // 
            this.pe4.AllowDrop = true;
            this.tpPics.SetColumn(this.pe4, 7);
            this.pe4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe4.Location = new System.Drawing.Point(951, 134);
            this.pe4.Margin = new System.Windows.Forms.Padding(0);
            this.pe4.Name = "pe4";
            this.pe4.Properties.AllowFocused = false;
            this.pe4.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe4.Properties.Appearance.Options.UseBackColor = true;
            this.pe4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe4.Properties.NullText = " ";
            this.pe4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe4.Properties.ShowMenu = false;
            this.pe4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tpPics.SetRow(this.pe4, 1);
            this.pe4.Size = new System.Drawing.Size(309, 202);
            this.pe4.TabIndex = 3;
            // 
            // pe3
            // 
            this.pe3.AllowDrop = true;
            this.tpPics.SetColumn(this.pe3, 5);
            this.pe3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe3.Location = new System.Drawing.Point(636, 134);
            this.pe3.Margin = new System.Windows.Forms.Padding(0);
            this.pe3.Name = "pe3";
            this.pe3.Properties.AllowFocused = false;
            this.pe3.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe3.Properties.Appearance.Options.UseBackColor = true;
            this.pe3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe3.Properties.NullText = " ";
            this.pe3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe3.Properties.ShowMenu = false;
            this.pe3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tpPics.SetRow(this.pe3, 1);
            this.pe3.Size = new System.Drawing.Size(309, 202);
            this.pe3.TabIndex = 2;
            // 
            // pe2
            // 
            this.pe2.AllowDrop = true;
            this.tpPics.SetColumn(this.pe2, 3);
            this.pe2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe2.Location = new System.Drawing.Point(321, 134);
            this.pe2.Margin = new System.Windows.Forms.Padding(0);
            this.pe2.Name = "pe2";
            this.pe2.Properties.AllowFocused = false;
            this.pe2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe2.Properties.Appearance.Options.UseBackColor = true;
            this.pe2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe2.Properties.NullText = " ";
            this.pe2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe2.Properties.ShowMenu = false;
            this.pe2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tpPics.SetRow(this.pe2, 1);
            this.pe2.Size = new System.Drawing.Size(309, 202);
            this.pe2.TabIndex = 1;
            // 
            // pe1
            // 
            this.pe1.AllowDrop = true;
            this.tpPics.SetColumn(this.pe1, 1);
            this.pe1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe1.Location = new System.Drawing.Point(6, 134);
            this.pe1.Margin = new System.Windows.Forms.Padding(0);
            this.pe1.Name = "pe1";
            this.pe1.Properties.AllowFocused = false;
            this.pe1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe1.Properties.Appearance.Options.UseBackColor = true;
            this.pe1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe1.Properties.NullText = " ";
            this.pe1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe1.Properties.ShowMenu = false;
            this.pe1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tpPics.SetRow(this.pe1, 1);
            this.pe1.Size = new System.Drawing.Size(309, 202);
            this.pe1.TabIndex = 0;
            // 
            // OcclusalFlapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tpPics);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "OcclusalFlapControl";
            this.Size = new System.Drawing.Size(1266, 672);
            ((System.ComponentModel.ISupportInitialize)(this.tpPics)).EndInit();
            this.tpPics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileViewImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Holds the four slots in row 1 at columns 1, 3, 5 and 7, with 5-pixel spacer columns
        /// between them, and the strip in row 3 spanning all nine columns.
        /// </summary>
        private TablePanel tpPics;
        /// <summary>
        /// Created hidden; GetImage shows it once a second image is assigned to an occupied slot.
        /// </summary>
        private GridControl gridImage;
        private PictureEdit pe4;
        private PictureEdit pe3;
        private PictureEdit pe2;
        private PictureEdit pe1;
        private TileViewColumn colImage;
        /// <summary>
        /// Shows each strip image's Thumbnail through colImage in 160x120 tiles.
        /// </summary>
        private TileView tileViewImage;
        #endregion
    }
}
