/*
 * A TextBox that paints its own background. On the erase-background message it fills the control
 * white and then draws BackImage, if set, at the top-left corner.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace FentaZa.Winform
{
    public class BgImgTextBox : TextBox 
    {
        #region 自定义属性
        private const int WM_ERASEBKGND = 0x0014;
        private Image backImage;

        [DisplayName("背景图片。")]
        public Image BackImage
        {
            // Setting the image does not trigger a repaint; it appears at the next background
            // erase.
            set { backImage = value; }
            get { return backImage; }

        }


        #endregion

        #region 窗体函数
        /// <summary>
        /// The image is drawn at its own size, not stretched, and the Graphics made from the WParam
        /// device context is disposed here.
        /// </summary>
        protected void OnEraseBkgnd(System.Drawing.Graphics gs)
        {
            gs.FillRectangle(Brushes.White, 0, 0, Width, Height);

            if (backImage != null)
            {
                gs.DrawImage(backImage, 0, 0);
            }
            gs.Dispose();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_ERASEBKGND)
            {
                OnEraseBkgnd(System.Drawing.Graphics.FromHdc(m.WParam));
                // A non-zero result tells Windows the background has been erased, so the base
                // handler is not run to erase it again.
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }
        #endregion

    }
}
