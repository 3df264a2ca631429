using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QualaNia.Codes.AsApplication;

namespace QualaNia.UserControls
{
    /// <summary>
    /// ColorSelect.xaml 的交互逻辑
    /// </summary>
    public partial class ColorSelect : UserControl
    {
        MainWindow win;

        /// <summary>
        /// True while a left release is still owed to the click that opened this palette, so that
        /// release must not be taken as a choice. It goes back to false on the first release, on a
        /// press on a button or on mouse leave.
        /// </summary>
        bool thisClick = false;

        public ColorSelect(MainWindow w)
        {
            InitializeComponent();

            this.win = w;

            // All eleven buttons share one 20 by 20 size so the horizontal strip lines up evenly.
            WidthButton1.SetSize(20, 20);
            WidthButton2.SetSize(20, 20);
            WidthButton3.SetSize(20, 20);

            ColorButton1.SetSize(20, 20);
            ColorButton2.SetSize(20, 20);
            ColorButton3.SetSize(20, 20);
            ColorButton4.SetSize(20, 20);
            ColorButton5.SetSize(20, 20);
            ColorButton6.SetSize(20, 20);
            ColorButton7.SetSize(20, 20);
            ColorButton8.SetSize(20, 20);

            // Each width icon shows the next larger pen as its pressed and disabled image. For
            // example, S shows M when pressed, and L shows XL.
            WidthButton1.SetSource(MyImg.PenS, MyImg.PenM, MyImg.PenM);
            WidthButton2.SetSource(MyImg.PenM, MyImg.PenL, MyImg.PenL);
            WidthButton3.SetSource(MyImg.PenL, MyImg.PenXL, MyImg.PenXL);

            ColorButton1.SetSource(MyImg.PenRed, MyImg.PenRedClick, MyImg.PenRedClick);
            ColorButton2.SetSource(MyImg.PenWhite, MyImg.PenWhiteClick, MyImg.PenWhiteClick);
            ColorButton3.SetSource(MyImg.PenBlack, MyImg.PenBlackClick, MyImg.PenBlackClick);
            ColorButton4.SetSource(MyImg.PenGreen, MyImg.PenGreenClick, MyImg.PenGreenClick);
            ColorButton5.SetSource(MyImg.PenBlue, MyImg.PenBlueClick, MyImg.PenBlueClick);
            ColorButton6.SetSource(MyImg.PenOrange, MyImg.PenOrangeClick, MyImg.PenOrangeClick);
            ColorButton7.SetSource(MyImg.PenYellow, MyImg.PenYellowClick, MyImg.PenYellowClick);
            ColorButton8.SetSource(MyImg.PenViolet, MyImg.PenVioletClick, MyImg.PenVioletClick);
        }

        /// <summary>
        /// Lets the owner arm the swallow flag when it shows the palette from a mouse press;
        /// setting it true makes the next left release on a button not pressed first only hide.
        /// </summary>
        public bool ThisClick
        {
            get { return thisClick; }
            set { thisClick = value; }
        }

        /// <summary>
        /// A press on a button starts a pick of its own, so its release is owed to no opening
        /// click and clears the swallow flag.
        /// </summary>
        private void ibtn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            thisClick = false;
        }

        /// <summary>
        /// The three width buttons map to 1, 2 and 4 pixel pens. The step doubles, so the third is
        /// not 3.
        /// </summary>
        private void ibtnP1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A release while the flag is set is the tail of the opening click. It changes nothing
            // and only clears the flag, so the next release is taken as a real pick. Both paths
            // still hide the palette.
            if (false == thisClick)
            {
                win.myCut.myCanvas.SetPenWidth(1.0f);
            }
            else
            {
                thisClick = false;
            }
            // The palette is hidden whether or not a width was applied, so a swallowed release
            // also closes it.
            win.myCut.spColors.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ibtnP2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (false == thisClick)
            {
                win.myCut.myCanvas.SetPenWidth(2.0f);
            }
            else
            {
                thisClick = false;
            }
            win.myCut.spColors.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ibtnP3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (false == thisClick)
            {
                win.myCut.myCanvas.SetPenWidth(4.0f);
            }
            else
            {
                thisClick = false;
            }
            win.myCut.spColors.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// The eight colour handlers follow the same swallow-then-hide pattern as the width
        /// handlers. They differ only in the colour passed to the canvas.
        /// </summary>
        private void ibtn1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (false == thisClick)
            {
                win.myCut.myCanvas.SetColor(MyColors.PenRed);
            }
            else
            {
                thisClick = false;
            }
            win.myCut.spColors.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ibtn2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (false == thisClick)
            {
                win.myCut.myCanvas.SetColor(MyColors.PenWhite);
            }
            else
            {
                thisClick = false;
            }
            win.myCut.spColors.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ibtn3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (false == thisClick)
            {
                win.myCut.myCanvas.SetColor(MyColors.PenBlack);
            }
            else
            {
                thisClick = false;
            }
            win.myCut.spColors.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ibtn4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (false == thisClick)
            {
                win.myCut.myCanvas.SetColor(MyColors.PenGreen);
            }
            else
            {
                thisClick = false;
            }
            win.myCut.spColors.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ibtn5_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (false == thisClick)
            {
                win.myCut.myCanvas.SetColor(MyColors.PenBlue);
            }
            else
            {
                thisClick = false;
            }
            win.myCut.spColors.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ibtn6_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (false == thisClick)
            {
                win.myCut.myCanvas.SetColor(MyColors.PenOrange);
            }
            else
            {
                thisClick = false;
            }
            win.myCut.spColors.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ibtn7_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (false == thisClick)
            {
                win.myCut.myCanvas.SetColor(MyColors.PenYellow);
            }
            else
            {
                thisClick = false;
            }
            win.myCut.spColors.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ibtn8_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (false == thisClick)
            {
                win.myCut.myCanvas.SetColor(MyColors.PenViolet);
            }
            else
            {
                thisClick = false;
            }
            win.myCut.spColors.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ColorSelect_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the palette drops any pending swallow, so a later release after re-entry
            // counts as a normal pick and is not ignored.
            if (true == thisClick)
            {
                thisClick = false;
            }
        }
    }
}
