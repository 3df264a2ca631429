/*
 * Image-only button that swaps its picture between stored up, down and disabled image URIs.
 * SetSource stores the relative URIs and shows the up image. SetChecked and SetEnabled later pick
 * which stored URI to show, so they change the picture only after SetSource has supplied a
 * non-empty URI for that state. An empty URI means that state keeps whatever image is shown. The
 * isChecked and isEnable flags record the last requested state but do not set the picture
 * themselves.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace QualaNia.UserControls
{
    /// <summary>
    /// MyImgButton.xaml 的交互逻辑
    /// </summary>
    public partial class MyImgButton : UserControl
    {
        private string upUrl;
        private string downUrl;
        private string disabledUrl;
        private bool isChecked;
        private bool isEnable;

        public bool IsChecked { get => isChecked; set => isChecked = value; }
        public bool IsEnable { get => isEnable; set => isEnable = value; }

        public MyImgButton()
        {
            isChecked = false;
            disabledUrl = "";
            InitializeComponent();
            this.isEnable = false;
            this.upUrl = "";
            this.downUrl = "";
        }

        public void SetSize(double width, double height)
        {
            // Sizes both the control and its inner image to the same values.
            this.img.Width = this.Width = width;
            this.img.Height = this.Height = height;
        }

        public void SetSource(string upUrl, string downUrl)
        {
            this.downUrl = downUrl;
            this.upUrl = upUrl;
            // An empty upUrl leaves the previous image in place, and downUrl is only stored until
            // SetChecked(true) uses it.
            if (upUrl.Length > 0) { this.img.Source = new BitmapImage(new Uri(upUrl, UriKind.Relative)); }
        }

        public void SetSource(string upUrl, string downUrl, string disabledUrl)
        {
            this.upUrl = upUrl;
            this.downUrl = downUrl;
            this.disabledUrl = disabledUrl;
            if (upUrl.Length > 0) { this.img.Source = new BitmapImage(new Uri(upUrl, UriKind.Relative)); }
        }

        public void SetChecked(bool isChecked)
        {
            this.isChecked = isChecked;
            if (isChecked)
            {
                if (this.downUrl.Length > 0) { this.img.Source = new BitmapImage(new Uri(this.downUrl, UriKind.Relative)); }
            }
            else
            {
                if (this.upUrl.Length > 0) { this.img.Source = new BitmapImage(new Uri(this.upUrl, UriKind.Relative)); }
            }
        }

        public void SetEnabled(bool isEnabled)
        {
            this.isEnable = isEnabled;
            if (isEnabled)
            {
                // IsEnabled is the WPF property that blocks input, while isEnable only holds the
                // value for the IsEnable accessor.
                this.IsEnabled = true;
                if (this.upUrl.Length > 0) { this.img.Source = new BitmapImage(new Uri(this.upUrl, UriKind.Relative)); }
            }
            else
            {
                this.IsEnabled = false;
                // With the two-argument SetSource, disabledUrl stays empty, so a disabled button
                // keeps its current picture.
                if (this.disabledUrl.Length > 0) { this.img.Source = new BitmapImage(new Uri(this.disabledUrl, UriKind.Relative)); }
            }
        }
    }
}
