// Stand-in for DevExpress: the splash screen manager, a plain form that shows an image while the program starts.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    public partial class SplashScreenManager : System.ComponentModel.Component
    {
        private static Form splashForm;

        public static void ShowImage(Image image)
        {
            CloseForm(false);
            splashForm = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, BackgroundImage = image, ClientSize = image.Size, ShowInTaskbar = false };
            // Shows on the calling thread, unlike DevExpress, which gives splash screens their own
            // thread.
            splashForm.Show();
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (splashForm == null)
            {
                if (throwExceptionIfAlreadyClosed)
                    throw new System.InvalidOperationException();
                return;
            }
            splashForm.Close();
            splashForm = null;
        }
    }
}
