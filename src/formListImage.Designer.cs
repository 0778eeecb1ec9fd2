namespace TeldaLor
{
	public class formListImage : System.Windows.Forms.Form
	{
		public formListImage()
		{
			InitializeComponent();
		}
		private void formListImage_Load(object sender, System.EventArgs e)
		{
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.imageList1 = new System.Windows.Forms.ImageList(components);
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// formListImage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Name = "formListImage";
			this.Text = "formListImage";
			this.Load += new System.EventHandler(this.formListImage_Load);
			this.ResumeLayout(false);

		}
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ImageList imageList1;
	}
}
