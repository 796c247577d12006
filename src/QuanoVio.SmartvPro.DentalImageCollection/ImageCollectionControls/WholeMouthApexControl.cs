/*
 * Shows fourteen picture slots in two bands plus a tile grid of images that are in no slot, and
 * lets the user assign, swap and move images among them by drag and drop, context-menu choice or
 * keyboard stepping. Placement is stored on the shared DentitionData.DentitionImages entries: a
 * slot image's Index is the number parsed from its slot's "peN" name, while a grid image has
 * IsInGrid true and Index 0, and moving an image into the grid also resets its sequence info
 * through the database adapter. At most one selection is active, either a slot in currentEdit or a
 * tile in currentTileViewItem, and FocusPictureEdit and SetItemFocus each clear the other. The
 * drop handlers read that selection, not the drag data, to learn what is being moved. Listeners
 * hear of changes through SelectIndexChangedHandler and DragIndexChangedHandler.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using QuanoVio.Interface.DatabaseAdapter;
using QuanoVio.SmartvPro.DentitionHelper;
using QuanoVio.ImageUtility;
using QuanoVio.SmartvPro.GlobalConfig;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Layout;

namespace QuanoVio.SmartvPro.DentalImageCollection.ImageCollectionControls
{
    /// <summary>
    /// 缩略图控件
    /// </summary>
    public class WholeMouthApexControl : PhotoBaseControl
    {
        /// <summary>
        /// Slot number 1–14 of the selected slot, set by FocusPictureEdit from the control name;
        /// SetItemFocus sets it to -1 while a grid tile is selected.
        /// </summary>
        public int SelectedIndex { get; set; }
        /// <summary>
        /// Id of the selected image, or an empty string when the selected slot holds none.
        /// </summary>
        public string SelectedId { get; set; }

        /// <summary>
        /// Invoked with the newly selected DentitionImage as sender, or null when an empty slot is
        /// selected; every call here passes null event args.
        /// </summary>
        public EventHandler SelectIndexChangedHandler;              //选中项改变事件
        /// <summary>
        /// Invoked after a drag changes placement; the sender is either the single moved
        /// DentitionImage or a List&lt;string&gt; of Ids, two for a slot swap and three, ending in
        /// an empty string, when a grid image replaces a slot image.
        /// </summary>
        public EventHandler DragIndexChangedHandler;            //拖动图片改变事件

        /// <summary>
        /// Set by a slot press and cleared on release or after the first move, so
        /// PictureEdit_MouseMove only starts a drag during a press.
        /// </summary>
        private bool mouseDown = false;
        /// <summary>
        /// Pointer position at the slot press, read from Control.MousePosition, so it is in screen
        /// coordinates.
        /// </summary>
        private Point prevPosition;

        /// <summary>
        /// Unselected slot border colour, restored whenever a slot loses the selection.
        /// </summary>
        private Color oriBorderColor;

        /// <summary>
        /// Selected slot, or null while a grid tile is selected; it is also the source slot for
        /// slot drags.
        /// </summary>
        private PictureEdit currentEdit;
        /// <summary>
        /// Image of the selected grid tile, or null while a slot is selected; being non-null tells
        /// PictureEdit_DragDrop the drag came from the grid and makes CanImport return false.
        /// </summary>
        DentitionImage currentTileViewItem = null;
        /// <summary>
        /// Hit info of the last left-button press on a tile; TileView_MouseMove starts a drag only
        /// while it is set, and clears it once a drag starts.
        /// </summary>
        private TileViewHitInfo downHitInfo;
        /// <summary>
        /// Hooks the drag and mouse handlers onto every PictureEdit inside tpPics, so a slot added
        /// there gets the same behaviour, provided its name keeps the "pe" plus number form the
        /// handlers parse.
        /// </summary>
        public WholeMouthApexControl()
        {
            InitializeComponent();
            //获取初始的pictureeditor边框颜色
            oriBorderColor = this.pe1.Properties.Appearance.BorderColor;
            foreach (Control item in this.tpPics.Controls)
            {
                PictureEdit edit = item as PictureEdit;
                if (edit != null)
                {
                    edit.DragDrop += PictureEdit_DragDrop;
                    edit.DragOver += PictureEdit_DragOver;
                    edit.MouseDown += PictureEdit_MouseDown;
                    edit.MouseMove += PictureEdit_MouseMove;

                    edit.MouseUp += pictureEdit_MouseUp;
                }
            }
            // Runs after oriBorderColor is captured; doing it earlier would record pe1's selection
            // blue as the original colour.
            FocusPictureEdit(pe1);
            gridImage.DragDrop += new System.Windows.Forms.DragEventHandler(GridControl_DragDrop);
            gridImage.DragOver += new System.Windows.Forms.DragEventHandler(GridControl_DragOver);
            this.tileViewImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TileView_MouseDown);
            this.tileViewImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TileView_MouseMove);
        }

        /// <summary>
        /// Wired to ItemClick in InitializeComponent; moves the selection to the tile the view has
        /// focused.
        /// </summary>
        private void tileViewImage_ItemClick(object sender, DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventArgs e)
        {
            this.SetItemFocus(tileViewImage.FocusedRowHandle);
        }

        /// <summary>
        /// 右键菜单选中图像处理
        /// </summary>
        /// <param name="image"></param>
        public void GetImage(DentitionImage image)
        {
            // With no slot selected, because a tile is, the image is placed in pe1.
            if (currentEdit == null)
            {
                this.pe1.Focus();
                currentEdit = this.pe1;
            }
            if (image != null)
            {
                // An occupied slot first gives up its image: found in the shared list by its slot
                // number, flagged IsInGrid with Index 0, its sequence info reset, and the grid
                // rebound so the image appears there.
                if (currentEdit.Image != null)
                {
                    //当前图片放进右侧列表
                    this.gridImage.Visible = true;
                    var editIndex = (this.currentEdit.Tag as DentitionImage).Index;
                    var editImageIndex = DentitionData.DentitionImages.FindIndex(i => i.Index == editIndex);
                    DentitionData.DentitionImages[editImageIndex].IsInGrid = true;
                    DentitionData.DentitionImages[editImageIndex].Index = 0;
                    SetItemInfo(DentitionData.DentitionImages[editImageIndex].DataItemId, 0, 0);
                    this.gridImage.DataSource = null;
                    this.gridImage.DataSource = GetBindingList(true);
                }
                // The image takes the slot number from the control name, e.g. slot "pe7" gives
                // Index 7.
                image.Index = int.Parse(currentEdit.Name.Replace("pe", ""));

                this.SelectedId = image.Id;
                this.currentEdit.Tag = image;
                this.currentEdit.Image = ImageHelper.ReadImageFile(image.Path);

                SelectIndexChangedHandler?.Invoke(currentEdit.Tag, null);
            }
        }

        /// <summary>
        /// Builds a new list on each call, holding the shared images whose IsInGrid equals the flag
        /// in shared-list order; the grid's row order therefore follows the shared list.
        /// </summary>
        private List<DentitionImage> GetBindingList(bool isInGrid = false)
        {
            return DentitionData.DentitionImages.Where(i => i.IsInGrid == isInGrid).ToList();
        }

        /// <summary>
        /// Import is allowed only while a slot, not a grid tile, is selected.
        /// </summary>
        public override bool CanImport()
        {
            return currentTileViewItem == null;
        }

        /// <summary>
        /// 刷新图像
        /// </summary>
        public override void RefreshImage()
        {
            //加载控制的图片
            if (currentTileViewItem == null)
            {
                // Slot mode reloads the slot picture from its image's file path; the selected slot
                // must hold an image, as its Tag is dereferenced.
                this.currentEdit.Image = ImageHelper.ReadImageFile((this.currentEdit.Tag as DentitionImage).Path);
            }
            else
            {
                //刷新右侧图片
                var rowIndex = this.tileViewImage.GetSelectedRows()[0];
                // Tile mode reloads the thumbnail of the first selected row into the bound object
                // and redraws only that row.
                var tile = this.tileViewImage.GetRow(rowIndex) as DentitionImage;
                tile.Thumbnail = ImageHelper.ReadImageFile(tile.Path);
                this.tileViewImage.RefreshRow(rowIndex);
            }
        }

        /// <summary>
        /// 快捷键选择下一个图片
        /// </summary>
        public override void SelectNext()
        {
            // Keyboard stepping works only on slots; with a tile selected nothing happens.
            if (currentTileViewItem != null)
            {
                return;
            }
            if (currentEdit != null)
            {
                var index = int.Parse(currentEdit.Name.Replace("pe", ""));
                // pe14 is the last slot, so stepping stops there; otherwise e.g. pe7 steps to pe8.
                if (index == 14)
                {
                    return;
                }
                index++;
                var name = "pe" + index;
                foreach (Control item in this.tpPics.Controls)
                {
                    PictureEdit edit = item as PictureEdit;
                    if (edit != null && edit.Name == name)
                    {
                        FocusPictureEdit(edit);
                    }
                }
                // After FocusPictureEdit, currentEdit is the new slot, so listeners get its image
                // or null.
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

        /// <summary>
        /// 控制接受拖动+图片数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureEdit_DragOver(object sender, DragEventArgs e)
        {
            // Accepts every drag over a slot as a move; the drag payload is never inspected.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// 控制接受拖动+图片更改位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureEdit_DragDrop(object sender, DragEventArgs e)
        {
            PictureEdit edit = sender as PictureEdit;
            // With no images in the shared list there is nothing to place.
            if (DentitionData.DentitionImages.Count() < 1)
            {
                return;
            }
            //根据拖动位置的图片更换位置
            var oldImage = edit.Tag as DentitionImage;
            var oldImageIndex = -1;
            // Asks before overwriting an occupied target unless the target is the dragged slot
            // itself; cancelling leaves everything unchanged.
            if (oldImage != null && (currentEdit == null || currentEdit.Name != edit.Name))
            {
                var result = XtraMessageBox.Show("是否交换图像位置？", "提示", MessageBoxButtons.OKCancel);
                if (result != DialogResult.OK)
                {
                    return;
                }
            }
            if (currentTileViewItem != null)//移动右侧图像
            {
                // newIndex is the shared-list position of the dragged tile's image, oldIndex that
                // of the image now in the target slot, or -1 if the slot is empty.
                var newIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == currentTileViewItem.Id);
                var oldIndex = -1;
                if (oldImage != null)
                {
                    oldIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == (edit.Tag as DentitionImage).Id);
                }
                // The dragged image leaves the grid and takes the target slot number.
                DentitionData.DentitionImages[newIndex].IsInGrid = false;
                DentitionData.DentitionImages[newIndex].Index = int.Parse(edit.Name.Replace("pe", ""));
                //加载控制的图片
                edit.Image = ImageHelper.ReadImageFile(DentitionData.DentitionImages[newIndex].Path);
                edit.Tag = DentitionData.DentitionImages[newIndex];
                //原图片右移
                if (oldImage != null)
                {
                    // The displaced image moves to the grid with its sequence info reset, and
                    // listeners get both Ids plus a trailing empty string.
                    DentitionData.DentitionImages[oldIndex].IsInGrid = true;
                    DentitionData.DentitionImages[oldIndex].Index = 0;
                    SetItemInfo(DentitionData.DentitionImages[oldIndex].DataItemId, 0, 0);
                    DragIndexChangedHandler?.Invoke(new List<string> { DentitionData.DentitionImages[newIndex].Id, DentitionData.DentitionImages[oldIndex].Id, string.Empty }, null);
                }
                else
                {
                    // With an empty target the grid is rebound to the remaining tiles, or hidden
                    // when none remain.
                    if (GetBindingList(true).Count > 0)
                    {
                        this.gridImage.DataSource = GetBindingList(true);
                    }
                    else
                    {
                        this.gridImage.Visible = false;
                    }

                    DragIndexChangedHandler?.Invoke(DentitionData.DentitionImages[newIndex], null);
                }
                // After a 100 ms pause the grid is rebound in both cases, dropping the moved tile
                // and adding any displaced image.
                Thread.Sleep(100);
                this.gridImage.DataSource = null;
                this.gridImage.DataSource = GetBindingList(true);
            }
            else//移动控制的图像
            {
                // Dropping a slot onto itself does nothing.
                if (edit.Name == currentEdit.Name)
                {
                    return;
                }
                if (oldImage != null)//交换位置
                {
                    oldImageIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == oldImage.Id);
                    // tempImage is a snapshot of the dragged image's property values taken before
                    // its Index changes; its Path and Id are read from it below. E.g. dragging
                    // pe2's image onto occupied pe5: the dragged image gets Index 5 and shows in
                    // pe5, the former pe5 image gets Index 2 and shows in pe2.
                    var tempImage = new DentitionImage();

                    //交换数据位置
                    var dropIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == (currentEdit.Tag as DentitionImage).Id);
                    ObjectAssignment(DentitionData.DentitionImages[dropIndex], tempImage);
                    DentitionData.DentitionImages[dropIndex].Index = int.Parse(edit.Name.Replace("pe", ""));
                    edit.Image = ImageHelper.ReadImageFile(tempImage.Path);
                    edit.Tag = DentitionData.DentitionImages[dropIndex];

                    DentitionData.DentitionImages[oldImageIndex].Index = int.Parse(currentEdit.Name.Replace("pe", ""));
                    currentEdit.Image = ImageHelper.ReadImageFile(DentitionData.DentitionImages[oldImageIndex].Path);
                    currentEdit.Tag = oldImage;

                    DragIndexChangedHandler?.Invoke(new List<string> { tempImage.Id, oldImage.Id }, null);
                }
                else
                {
                    // Empty target: the dragged image takes the target slot number and the source
                    // slot is cleared.
                    oldImage = currentEdit.Tag as DentitionImage;
                    oldImageIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == oldImage.Id);
                    DentitionData.DentitionImages[oldImageIndex].Index = int.Parse(edit.Name.Replace("pe", ""));
                    edit.Image = ImageHelper.ReadImageFile(DentitionData.DentitionImages[oldImageIndex].Path);
                    edit.Tag = DentitionData.DentitionImages[oldImageIndex];
                    DragIndexChangedHandler?.Invoke(oldImage, null);
                    currentEdit.Image = null;
                    currentEdit.Tag = null;
                }
            }
            // The drop target becomes the selected slot, which also sets rotateType for its
            // position.
            FocusPictureEdit(edit);
        }

        private void PictureEdit_MouseDown(object sender, MouseEventArgs e)
        {
            //选中右则图片为空，选中控制获取对应的tag值
            currentTileViewItem = null;
            PictureEdit edit = sender as PictureEdit;
            if (edit == null)
            {
                return;
            }
            // Records the press for PictureEdit_MouseMove, then selects the slot and tells
            // listeners its image or null.
            mouseDown = true;
            prevPosition = Control.MousePosition;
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

        private void PictureEdit_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                if (currentEdit == null)
                {
                    return;
                }
                PictureEdit edit = sender as PictureEdit;
                Size dragSize = SystemInformation.DragSize;
                // A drag starts when the move point lies outside a SystemInformation.DragSize
                // rectangle centred on prevPosition; the payload is the selected slot's image, and
                // an empty slot starts none.
                Rectangle dragRect = new Rectangle(new Point(prevPosition.X - dragSize.Width / 2, prevPosition.Y - dragSize.Height / 2), dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    var image = currentEdit.Tag;
                    if (image == null)
                    {
                        return;
                    }
                    edit.DoDragDrop(image, DragDropEffects.Move);
                    downHitInfo = null;
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
                // Cleared after the check so later moves of the same press start no drag; the
                // early return for an empty slot skips this.
                mouseDown = false;
            }
        }

        private void pictureEdit_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        /// <summary>
        /// 切换选中的picturedeitor
        /// </summary>
        /// <param name="newEdit"></param>
        private void FocusPictureEdit(PictureEdit newEdit)
        {
            //当前选中类型为右侧
            currentTileViewItem = null;
            // In slot mode the tile focus border gets a dark colour, so only the slot border
            // carries the selection blue.
            tileViewImage.FocusBorderColor = Color.FromArgb(45, 45, 48);

            // The previously selected slot gets its original border back.
            if (currentEdit != null && newEdit != currentEdit)
            {
                currentEdit.Properties.Appearance.BorderColor = oriBorderColor;
            }

            var curDentitionImage = newEdit.Tag as DentitionImage;
            if (curDentitionImage != null)
            {
                SelectedId = curDentitionImage.Id;
            }
            else
            {
                SelectedId = string.Empty;
            }

            // The name must be "pe" followed by an integer, or int.Parse throws.
            SelectedIndex = int.Parse(newEdit.Name.Replace("pe", ""));

            // Picks the inherited rotateType by slot group: 1–3 VertFlip, 4–6 HoriFlip, 7–10 Left,
            // 11–14 Right; e.g. slot 9 gives Left.
            if (SelectedIndex >= 1 && SelectedIndex <= 3)
            {
                this.rotateType = RotateType.VertFlip;
            }
            else if (SelectedIndex >= 4 && SelectedIndex <= 6)
            {
                this.rotateType = RotateType.HoriFlip;
            }
            else if (SelectedIndex >= 7 && SelectedIndex <= 10)
            {
                this.rotateType = RotateType.Left;
            }
            else if (SelectedIndex >= 11 && SelectedIndex <= 14)
            {
                this.rotateType = RotateType.Right;
            }

            // Assigned only after the previous slot's border was restored above.
            currentEdit = newEdit;
            currentEdit.Properties.Appearance.BorderColor = Color.FromArgb(0, 122, 204);
        }


        /// <summary>
        /// 右侧表格接受拖动+数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridControl_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// 右侧表格接受拖动+图片从控制移动到右侧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridControl_DragDrop(object sender, DragEventArgs e)
        {
            // Only a selected, occupied slot can be dropped into the grid; a tile dragged onto the
            // grid finds currentEdit null, since its press ran SetItemFocus, and nothing happens.
            if (currentEdit != null && currentEdit.Tag != null)
            {

                var oldImage = currentEdit.Tag as DentitionImage;
                currentEdit.Image = null;
                currentEdit.Tag = null;
                var index = DentitionData.DentitionImages.FindIndex(i => i.Id == oldImage.Id);
                DentitionData.DentitionImages[index].IsInGrid = true;
                DentitionData.DentitionImages[index].Index = 0;
                SetItemInfo(DentitionData.DentitionImages[index].DataItemId, 0, 0);

                this.gridImage.DataSource = null;
                this.gridImage.DataSource = GetBindingList(true);
                // After a 100 ms pause selects row 0, the first grid image in shared-list order,
                // which need not be the one just dropped.
                Thread.Sleep(100);
                //当前选中右侧图片第一个
                SetItemFocus(0);
            }
        }

        /// <summary>
        /// 右侧图片鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TileView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Ignores presses when the grid has no rows or the shared list is null or empty.
            if ((sender as DevExpress.XtraGrid.Views.Tile.TileView).DataRowCount < 1 || DentitionData.DentitionImages == null || DentitionData.DentitionImages.Count() < 1)
            {
                return;
            }
            TileView tileView = sender as TileView;
            downHitInfo = null;
            TileViewHitInfo hitInfo;
            hitInfo = tileView.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo != null && hitInfo.RowHandle >= 0)
            {
                // Any press on a tile selects it; with a modifier key held, or a button other than
                // left, no drag is armed.
                this.SetItemFocus(hitInfo.RowHandle);
                if (Control.ModifierKeys != Keys.None)
                {
                    return;
                }
                if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
                {
                    downHitInfo = hitInfo;
                }
            }
        }

        /// <summary>
        /// 右侧图片拖动事件，拖到缩略图控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TileView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TileView view = sender as TileView;
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // The rectangle is centred on the press point in view coordinates; the drag runs
                // from the GridControl with the row object as payload.
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2,
                        downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    var image = view.GetRow(downHitInfo.RowHandle);
                    if (image == null)
                    {
                        return;
                    }
                    view.GridControl.DoDragDrop(image, DragDropEffects.Move);
                    downHitInfo = null;
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }

        /// <summary>
        /// 当前选择右侧图片
        /// </summary>
        /// <param name="index"></param>
        public void SetItemFocus(int index)
        {
            // -1 marks tile mode; index is a row handle whose row must exist, as its Id is read.
            SelectedIndex = -1;
            currentTileViewItem = this.tileViewImage.GetRow(index) as DentitionImage;
            SelectedId = currentTileViewItem.Id;
            SelectIndexChangedHandler?.Invoke(currentTileViewItem, null);
            if (currentEdit != null)
            {
                currentEdit.Properties.Appearance.BorderColor = oriBorderColor;
                currentEdit = null;
            }
            // Uses the same blue that FocusPictureEdit gives a selected slot's border.
            tileViewImage.FocusBorderColor = Color.FromArgb(0, 122, 204);
        }

        /// <summary>
        /// Writes a data item's sequence id and index through the dental film adapter; this class
        /// only passes zeros, when an image moves into the grid.
        /// </summary>
        public void SetItemInfo(long dataItemId, long sequenceId, int sequenceIndex)
        {
            DbAdapterFactory.GetDentalFilmAdapterInstance().UpdateSequenceInfo(dataItemId, sequenceId, sequenceIndex);
        }

        /// <summary>
        /// Copies each public property value of T from the source to the target through the
        /// source's PropertyInfo, so the target must have that type's properties; here both
        /// arguments are DentitionImage.
        /// </summary>
        public static void ObjectAssignment<T, U>(T sourceObj, U targetObj) where T : class where U : class
        {
            Type sourceType = typeof(T);
            Type targetType = typeof(U);

            PropertyInfo[] sourceProperty = sourceType.GetProperties();
            PropertyInfo[] targetProperty = targetType.GetProperties();

            foreach (var property in sourceProperty)
            {
                var oldproperty = targetProperty.Where(i => i.Name == property.Name);
                if (oldproperty != null)
                {
                    object value = property.GetValue(sourceObj, null);
                    property.SetValue(targetObj, value, null);
                }
            }
        }

        /// <summary>
        /// Container disposed in Dispose; InitializeComponent here never assigns it, so it stays
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 清理所有正在使用的资源。 </summary>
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

        /// <summary> 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。 </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition3 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition3 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            this.colImage = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.tpPics = new DevExpress.Utils.Layout.TablePanel();
            this.pe10 = new DevExpress.XtraEditors.PictureEdit();
            this.pe9 = new DevExpress.XtraEditors.PictureEdit();
            this.pe6 = new DevExpress.XtraEditors.PictureEdit();
            this.pe5 = new DevExpress.XtraEditors.PictureEdit();
            this.pe4 = new DevExpress.XtraEditors.PictureEdit();
            this.pe14 = new DevExpress.XtraEditors.PictureEdit();
            this.pe13 = new DevExpress.XtraEditors.PictureEdit();
            this.pe8 = new DevExpress.XtraEditors.PictureEdit();
            this.pe7 = new DevExpress.XtraEditors.PictureEdit();
            this.pe3 = new DevExpress.XtraEditors.PictureEdit();
            this.pe2 = new DevExpress.XtraEditors.PictureEdit();
            this.pe1 = new DevExpress.XtraEditors.PictureEdit();
            this.pe12 = new DevExpress.XtraEditors.PictureEdit();
            this.pe11 = new DevExpress.XtraEditors.PictureEdit();
            this.gridImage = new DevExpress.XtraGrid.GridControl();
            this.tileViewImage = new DevExpress.XtraGrid.Views.Tile.TileView();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpPics)).BeginInit();
            this.tpPics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pe10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileViewImage)).BeginInit();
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
            // tablePanel1
            // 
            this.tablePanel1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.tablePanel1.Appearance.Options.UseBackColor = true;
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel1.Controls.Add(this.tpPics);
            this.tablePanel1.Controls.Add(this.gridImage);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 43F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F)});
            this.tablePanel1.Size = new System.Drawing.Size(665, 714);
            this.tablePanel1.TabIndex = 0;
            // 
            // tpPics
            // 
            this.tablePanel1.SetColumn(this.tpPics, 0);
            this.tpPics.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F)});
            this.tpPics.Controls.Add(this.pe10);
            this.tpPics.Controls.Add(this.pe9);
            this.tpPics.Controls.Add(this.pe6);
            this.tpPics.Controls.Add(this.pe5);
            this.tpPics.Controls.Add(this.pe4);
            this.tpPics.Controls.Add(this.pe14);
            this.tpPics.Controls.Add(this.pe13);
            this.tpPics.Controls.Add(this.pe8);
            this.tpPics.Controls.Add(this.pe7);
            this.tpPics.Controls.Add(this.pe3);
            this.tpPics.Controls.Add(this.pe2);
            this.tpPics.Controls.Add(this.pe1);
            this.tpPics.Controls.Add(this.pe12);
            this.tpPics.Controls.Add(this.pe11);
            this.tpPics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpPics.Location = new System.Drawing.Point(0, 114);
            this.tpPics.Margin = new System.Windows.Forms.Padding(0);
            this.tpPics.Name = "tpPics";
            this.tablePanel1.SetRow(this.tpPics, 1);
            this.tpPics.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 37F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 37F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F)});
            this.tpPics.Size = new System.Drawing.Size(665, 307);
            this.tpPics.TabIndex = 6;
            // 
            // pe10
            // 
            this.pe10.AllowDrop = true;
            this.tpPics.SetColumn(this.pe10, 6);
            this.pe10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe10.Location = new System.Drawing.Point(566, 180);
            this.pe10.Name = "pe10";
            this.pe10.Properties.AllowFocused = false;
            this.pe10.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe10.Properties.Appearance.Options.UseBackColor = true;
            this.pe10.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe10.Properties.NullText = " ";
            this.pe10.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe10.Properties.ShowMenu = false;
            this.pe10.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe10, 5);
            this.pe10.Size = new System.Drawing.Size(96, 108);
            this.pe10.TabIndex = 13;
            // 
            // pe9
            // 
            this.pe9.AllowDrop = true;
            this.tpPics.SetColumn(this.pe9, 5);
            this.pe9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe9.Location = new System.Drawing.Point(463, 180);
            this.pe9.Name = "pe9";
            this.pe9.Properties.AllowFocused = false;
            this.pe9.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe9.Properties.Appearance.Options.UseBackColor = true;
            this.pe9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe9.Properties.NullText = " ";
            this.pe9.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe9.Properties.ShowMenu = false;
            this.pe9.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe9, 5);
            this.pe9.Size = new System.Drawing.Size(96, 108);
            this.pe9.TabIndex = 12;
            // 
            // pe6
            // 
            this.pe6.AllowDrop = true;
            this.tpPics.SetColumn(this.pe6, 4);
            this.pe6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe6.Location = new System.Drawing.Point(378, 165);
            this.pe6.Name = "pe6";
            this.pe6.Properties.AllowFocused = false;
            this.pe6.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe6.Properties.Appearance.Options.UseBackColor = true;
            this.pe6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe6.Properties.NullText = " ";
            this.pe6.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe6.Properties.ShowMenu = false;
            this.pe6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe6, 4);
            this.tpPics.SetRowSpan(this.pe6, 3);
            this.pe6.Size = new System.Drawing.Size(79, 139);
            this.pe6.TabIndex = 11;
            // 
            // pe5
            // 
            this.pe5.AllowDrop = true;
            this.tpPics.SetColumn(this.pe5, 3);
            this.pe5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe5.Location = new System.Drawing.Point(293, 165);
            this.pe5.Name = "pe5";
            this.pe5.Properties.AllowFocused = false;
            this.pe5.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe5.Properties.Appearance.Options.UseBackColor = true;
            this.pe5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe5.Properties.NullText = " ";
            this.pe5.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe5.Properties.ShowMenu = false;
            this.pe5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe5, 4);
            this.tpPics.SetRowSpan(this.pe5, 3);
            this.pe5.Size = new System.Drawing.Size(79, 139);
            this.pe5.TabIndex = 10;
            // 
            // pe4
            // 
            this.pe4.AllowDrop = true;
            this.tpPics.SetColumn(this.pe4, 2);
            this.pe4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe4.Location = new System.Drawing.Point(208, 165);
            this.pe4.Name = "pe4";
            this.pe4.Properties.AllowFocused = false;
            this.pe4.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe4.Properties.Appearance.Options.UseBackColor = true;
            this.pe4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe4.Properties.NullText = " ";
            this.pe4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe4.Properties.ShowMenu = false;
            this.pe4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe4, 4);
            this.tpPics.SetRowSpan(this.pe4, 3);
            this.pe4.Size = new System.Drawing.Size(79, 139);
            this.pe4.TabIndex = 9;
            // 
            // pe14
            // 
            this.pe14.AllowDrop = true;
            this.tpPics.SetColumn(this.pe14, 1);
            this.pe14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe14.Location = new System.Drawing.Point(105, 180);
            this.pe14.Name = "pe14";
            this.pe14.Properties.AllowFocused = false;
            this.pe14.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe14.Properties.Appearance.Options.UseBackColor = true;
            this.pe14.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe14.Properties.NullText = " ";
            this.pe14.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe14.Properties.ShowMenu = false;
            this.pe14.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe14, 5);
            this.pe14.Size = new System.Drawing.Size(96, 108);
            this.pe14.TabIndex = 8;
            // 
            // pe13
            // 
            this.pe13.AllowDrop = true;
            this.tpPics.SetColumn(this.pe13, 0);
            this.pe13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe13.Location = new System.Drawing.Point(3, 180);
            this.pe13.Name = "pe13";
            this.pe13.Properties.AllowFocused = false;
            this.pe13.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe13.Properties.Appearance.Options.UseBackColor = true;
            this.pe13.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe13.Properties.NullText = " ";
            this.pe13.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe13.Properties.ShowMenu = false;
            this.pe13.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe13, 5);
            this.pe13.Size = new System.Drawing.Size(96, 108);
            this.pe13.TabIndex = 7;
            // 
            // pe8
            // 
            this.pe8.AllowDrop = true;
            this.tpPics.SetColumn(this.pe8, 6);
            this.pe8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe8.Location = new System.Drawing.Point(566, 18);
            this.pe8.Name = "pe8";
            this.pe8.Properties.AllowFocused = false;
            this.pe8.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe8.Properties.Appearance.Options.UseBackColor = true;
            this.pe8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe8.Properties.NullText = " ";
            this.pe8.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe8.Properties.ShowMenu = false;
            this.pe8.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe8, 1);
            this.pe8.Size = new System.Drawing.Size(96, 108);
            this.pe8.TabIndex = 6;
            // 
            // pe7
            // 
            this.pe7.AllowDrop = true;
            this.tpPics.SetColumn(this.pe7, 5);
            this.pe7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe7.Location = new System.Drawing.Point(463, 18);
            this.pe7.Name = "pe7";
            this.pe7.Properties.AllowFocused = false;
            this.pe7.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe7.Properties.Appearance.Options.UseBackColor = true;
            this.pe7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe7.Properties.NullText = " ";
            this.pe7.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe7.Properties.ShowMenu = false;
            this.pe7.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe7, 1);
            this.pe7.Size = new System.Drawing.Size(96, 108);
            this.pe7.TabIndex = 5;
            // 
            // pe3
            // 
            this.pe3.AllowDrop = true;
            this.tpPics.SetColumn(this.pe3, 4);
            this.pe3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe3.Location = new System.Drawing.Point(378, 3);
            this.pe3.Name = "pe3";
            this.pe3.Properties.AllowFocused = false;
            this.pe3.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe3.Properties.Appearance.Options.UseBackColor = true;
            this.pe3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe3.Properties.NullText = " ";
            this.pe3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe3.Properties.ShowMenu = false;
            this.pe3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe3, 0);
            this.tpPics.SetRowSpan(this.pe3, 3);
            this.pe3.Size = new System.Drawing.Size(79, 138);
            this.pe3.TabIndex = 4;
            // 
            // pe2
            // 
            this.pe2.AllowDrop = true;
            this.tpPics.SetColumn(this.pe2, 3);
            this.pe2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe2.Location = new System.Drawing.Point(293, 3);
            this.pe2.Name = "pe2";
            this.pe2.Properties.AllowFocused = false;
            this.pe2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe2.Properties.Appearance.Options.UseBackColor = true;
            this.pe2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe2.Properties.NullText = " ";
            this.pe2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe2.Properties.ShowMenu = false;
            this.pe2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe2, 0);
            this.tpPics.SetRowSpan(this.pe2, 3);
            this.pe2.Size = new System.Drawing.Size(79, 138);
            this.pe2.TabIndex = 3;
            // 
            // pe1
            // 
            this.pe1.AllowDrop = true;
            this.tpPics.SetColumn(this.pe1, 2);
            this.pe1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe1.Location = new System.Drawing.Point(208, 3);
            this.pe1.Name = "pe1";
            this.pe1.Properties.AllowFocused = false;
            this.pe1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe1.Properties.Appearance.Options.UseBackColor = true;
            this.pe1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe1.Properties.NullText = " ";
            this.pe1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe1.Properties.ShowMenu = false;
            this.pe1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe1, 0);
            this.tpPics.SetRowSpan(this.pe1, 3);
            this.pe1.Size = new System.Drawing.Size(79, 138);
            this.pe1.TabIndex = 2;
            // 
            // pe12
            // 
            this.pe12.AllowDrop = true;
            this.tpPics.SetColumn(this.pe12, 1);
            this.pe12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe12.Location = new System.Drawing.Point(105, 18);
            this.pe12.Name = "pe12";
            this.pe12.Properties.AllowFocused = false;
            this.pe12.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe12.Properties.Appearance.Options.UseBackColor = true;
            this.pe12.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe12.Properties.NullText = " ";
            this.pe12.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe12.Properties.ShowMenu = false;
            this.pe12.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe12, 1);
            this.pe12.Size = new System.Drawing.Size(96, 108);
            this.pe12.TabIndex = 1;
            // 
            // pe11
            // 
            this.pe11.AllowDrop = true;
            this.tpPics.SetColumn(this.pe11, 0);
            this.pe11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pe11.Location = new System.Drawing.Point(3, 18);
            this.pe11.Name = "pe11";
            this.pe11.Properties.AllowFocused = false;
            this.pe11.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(68)))));
            this.pe11.Properties.Appearance.Options.UseBackColor = true;
            this.pe11.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pe11.Properties.NullText = " ";
            this.pe11.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe11.Properties.ShowMenu = false;
            this.pe11.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpPics.SetRow(this.pe11, 1);
            this.pe11.Size = new System.Drawing.Size(96, 108);
            this.pe11.TabIndex = 0;
            // 
            // gridImage
            // 
            this.gridImage.AllowDrop = true;
            this.tablePanel1.SetColumn(this.gridImage, 1);
            this.tablePanel1.SetColumnSpan(this.gridImage, 7);
            this.gridImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridImage.Location = new System.Drawing.Point(3, 538);
            this.gridImage.MainView = this.tileViewImage;
            this.gridImage.Name = "gridImage";
            this.tablePanel1.SetRow(this.gridImage, 3);
            this.gridImage.Size = new System.Drawing.Size(659, 173);
            this.gridImage.TabIndex = 5;
            this.gridImage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tileViewImage});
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
            this.tileViewImage.OptionsTiles.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tileViewImage.OptionsTiles.ItemBackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            this.tileViewImage.OptionsTiles.ItemSize = new System.Drawing.Size(160, 120);
            this.tileViewImage.TileColumns.Add(tableColumnDefinition1);
            this.tileViewImage.TileColumns.Add(tableColumnDefinition2);
            this.tileViewImage.TileColumns.Add(tableColumnDefinition3);
            this.tileViewImage.TileRows.Add(tableRowDefinition1);
            this.tileViewImage.TileRows.Add(tableRowDefinition2);
            this.tileViewImage.TileRows.Add(tableRowDefinition3);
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
            // WholeMouthApexControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "WholeMouthApexControl";
            this.Size = new System.Drawing.Size(665, 714);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpPics)).EndInit();
            this.tpPics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pe10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pe11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileViewImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private TablePanel tablePanel1;
        /// <summary>
        /// Seven columns by seven rows: pe11, pe12, pe1–pe3, pe7, pe8 fill the upper band and pe13,
        /// pe14, pe4–pe6, pe9, pe10 the lower band, with pe1–pe6 spanning three rows in the middle
        /// columns.
        /// </summary>
        private TablePanel tpPics;
        private PictureEdit pe10;
        private PictureEdit pe9;
        private PictureEdit pe6;
        private PictureEdit pe5;
        private PictureEdit pe4;
        private PictureEdit pe14;
        private PictureEdit pe13;
        private PictureEdit pe8;
        private PictureEdit pe7;
        private PictureEdit pe3;
        private PictureEdit pe2;
        private PictureEdit pe1;
        private PictureEdit pe12;
        private PictureEdit pe11;
        /// <summary>
        /// Shows the images with IsInGrid set, bound to lists from GetBindingList, and accepts
        /// drops from slots.
        /// </summary>
        private GridControl gridImage;
        private TileView tileViewImage;
        /// <summary>
        /// Bound to the Thumbnail property and used as the only element of each tile.
        /// </summary>
        private TileViewColumn colImage;
    }
}
