namespace QuanoVio.SmartvPro.DentalImageCollection.ImageCollectionControls
{
    partial class SinglePhotoControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.gridImage = new DevExpress.XtraGrid.GridControl();
            this.tileViewImage = new DevExpress.XtraGrid.Views.Tile.TileView();
            ((System.ComponentModel.ISupportInitialize)(this.gridImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileViewImage)).BeginInit();
            this.SuspendLayout();
            // 
            // colImage
            // 
            this.colImage.FieldName = "Thumbnail";
            this.colImage.MinWidth = 23;
            this.colImage.Name = "colImage";
            this.colImage.Visible = true;
            this.colImage.VisibleIndex = 0;
            // 
            // gridImage
            // 
            this.gridImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridImage.Location = new System.Drawing.Point(0, 0);
            this.gridImage.MainView = this.tileViewImage;
            this.gridImage.Name = "gridImage";
            this.gridImage.Size = new System.Drawing.Size(423, 591);
            this.gridImage.TabIndex = 0;
            this.gridImage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tileViewImage});
            // 
            // tileViewImage
            // 
            this.tileViewImage.Appearance.EmptySpace.BackColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.tileViewImage.Appearance.EmptySpace.Options.UseBackColor = true;
            this.tileViewImage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tileViewImage.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colImage});
            this.tileViewImage.FocusBorderColor = System.Drawing.Color.FromArgb(12, 177, 253);
            this.tileViewImage.GridControl = this.gridImage;
            this.tileViewImage.Name = "tileViewImage";
            this.tileViewImage.OptionsEditForm.EditFormColumnCount = 1;
            this.tileViewImage.OptionsTiles.ColumnCount = 1;
            this.tileViewImage.OptionsTiles.ItemBackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileViewImage.OptionsTiles.ItemSize = new System.Drawing.Size(520, 400);
            this.tileViewImage.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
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
            this.tileViewImage.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.tileViewImage_FocusedRowChanged);
            // 
            // SinglePhotoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridImage);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SinglePhotoControl";
            this.Size = new System.Drawing.Size(423, 591);
            ((System.ComponentModel.ISupportInitialize)(this.gridImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileViewImage)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridImage;
        private DevExpress.XtraGrid.Views.Tile.TileView tileViewImage;
        private DevExpress.XtraGrid.Columns.TileViewColumn colImage;
    }
}
