/*
 * Status icon that shows one of four images from an image list and remembers the matching TipEnum.
 * setTipImgByString compares the string it receives with four status strings and sets both the
 * image and TipImageStatus. A string that matches none of them leaves both unchanged. The icon
 * starts with the free image and the default enum value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DriveCheck.Properties;

namespace DriveCheck.Tips
{
    /// <summary>
    /// small status image showing a traffic-light state
    /// </summary>
    public class TipImage : DevExpress.XtraEditors.XtraUserControl
    {
        private TipEnum tipImageStatus;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList imgList3Colors;

        public TipImage()
        {
            InitializeComponent();
            
            pictureBox1.Image = DriveCheck.Properties.Resources.free;
        }

        public TipEnum TipImageStatus
        {
            get { return tipImageStatus; }
            set { tipImageStatus = value; }
        }

        public System.Drawing.Image TipImg {
            get { return pictureBox1.Image;  }
        }

        /// <summary>
        /// sets image and status by a status string
        /// </summary>
        /// <param name="tipString"></param>
        public void setTipImgByString(string tipString)
        {
            // The first three images rate OK, attention and action needed. The fourth, the free
            // image, also rates OK but looks different.
            if (tipString == Strings.ID_statusUsed){
                pictureBox1.Image = imgList3Colors.Images[0];
                tipImageStatus = TipEnum.TipOk;
                return;
            }
            else if (tipString == Strings.ID_statusUnmovable){
                pictureBox1.Image = imgList3Colors.Images[1];
                tipImageStatus = TipEnum.TipAttention;
                return;
            }
            else if (tipString == Strings.ID_statusFragmentation){
                pictureBox1.Image = imgList3Colors.Images[2];
                tipImageStatus = TipEnum.TipActionNeeded;
                return;
            }
            else if (tipString == Strings.ID_statusFree){
                // Unlike the other branches there is no return here, but this is the last case, so
                // the result is the same.
                pictureBox1.Image = imgList3Colors.Images[3];
                tipImageStatus = TipEnum.TipOk;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The image list is loaded from the resource stream, and its key names are set in the same
        /// index order that setTipImgByString uses.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TipImage));
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.imgList3Colors = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DriveCheck.Properties.Resources.free;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // imgList3Colors
            // 
            this.imgList3Colors.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList3Colors.ImageStream")));
            this.imgList3Colors.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList3Colors.Images.SetKeyName(0, "used.png");
            this.imgList3Colors.Images.SetKeyName(1, "unmovable.png");
            this.imgList3Colors.Images.SetKeyName(2, "indicator.png");
            this.imgList3Colors.Images.SetKeyName(3, "free.png");
            // 
            // TipImage
            // 
            this.Controls.Add(this.pictureBox1);
            this.Name = "TipImage";
            this.Size = new System.Drawing.Size(16, 16);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
