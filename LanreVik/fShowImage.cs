/*
 * Loads the picture synchronously when the window is first shown, then sizes the client area to
 * the given dimensions or the picture's own, capped 100 pixels below the screen's working area.
 * The zoomed picture box fills the window. A failed load keeps the default size and changes the
 * title.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace LanreVik
{
    /// <summary>
    /// Window that shows one picture, loaded from a URL or a file path, at its own size.
    /// </summary>
    public class fShowImage : Form
    {
        private string m_sURL;
        private int m_iWidth;
        private int m_iHeight;

        private IContainer components = null;
        private PictureBox pbImage;

        /// <summary>
        /// Ctor; a width or height of 0 or less means the size is taken from the loaded picture.
        /// </summary>
        public fShowImage(string i_sURL, int i_iWidth, int i_iHeight)
        {
            InitializeComponent();
            Text = "Bild";
            Icon = LanreVik.Properties.Resources.Icon_AlroTra;
            m_sURL = i_sURL;
            m_iWidth = i_iWidth;
            m_iHeight = i_iHeight;
        }

        private void fShowImage_Shown(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                pbImage.Load(m_sURL);
                // A width or height of 0 or below replaces both values with the picture's own; for
                // example, 0 x 200 becomes the image's full width and height.
                if (m_iWidth <= 0 || m_iHeight <= 0)
                {
                    m_iWidth = pbImage.Image.Width;
                    m_iHeight = pbImage.Image.Height;
                }
                // The picture is zoomed down when it is larger than the screen.
                Rectangle rScreen = Screen.FromControl(this).WorkingArea;
                // For example, a 1920 x 1040 working area caps a 3000 x 500 picture at 1820 x 500.
                ClientSize = new Size(Math.Min(m_iWidth, rScreen.Width - 100), Math.Min(m_iHeight, rScreen.Height - 100));
            }
            catch (Exception)
            {
                Text = "Bild konnte nicht geladen werden";
            }
            Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbImage = new PictureBox();
            ((ISupportInitialize)this.pbImage).BeginInit();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.Dock = DockStyle.Fill;
            this.pbImage.Location = new Point(0, 0);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new Size(300, 300);
            this.pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbImage.TabIndex = 0;
            this.pbImage.TabStop = false;
            // 
            // fShowImage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 300);
            this.Controls.Add(this.pbImage);
            this.Name = "fShowImage";
            this.Text = "fShowImage";
            this.Shown += new EventHandler(this.fShowImage_Shown);
            ((ISupportInitialize)this.pbImage).EndInit();
            this.ResumeLayout(false);
        }
    }
}
