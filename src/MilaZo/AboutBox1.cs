using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MilaZo
{
    /// <summary>
    /// Info-Fenster: Logo, Produktname und Version des Programms.
    /// </summary>
    public class AboutBox1 : Form
    {
        private PictureBox logoPictureBox;
        private Label labelProductName;
        private Label labelVersion;
        private Button okButton;

        public AboutBox1()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            this.labelProductName.Text = product.Product;
            this.labelVersion.Text = "Version " + assembly.GetName().Version.ToString();
            this.Text = "Info über " + product.Product;
        }

        private void InitializeComponent()
        {
            this.logoPictureBox = new PictureBox();
            this.labelProductName = new Label();
            this.labelVersion = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            // 
            // logoPictureBox
            // 
            // eine Kopie: Mono zeichnet das Bild aus der Ressource selbst nicht
            this.logoPictureBox.Image = new Bitmap(GPS_Konverter.AboutBox1.logoPictureBox_Image);
            this.logoPictureBox.Location = new Point(12, 12);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new Size(120, 120);
            this.logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // labelProductName
            // 
            this.labelProductName.AutoSize = true;
            this.labelProductName.Location = new Point(145, 20);
            this.labelProductName.Name = "labelProductName";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new Point(145, 48);
            this.labelVersion.Name = "labelVersion";
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(245, 110);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "&OK";
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(334, 145);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
