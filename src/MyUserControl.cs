using System.Windows.Forms;

namespace ConfigWizard
{
    /// <summary>
    /// Base of every wizard page. Frame calls InputData when it shows a page and OutputData when
    /// it leaves it; a non-null text from OutputData is shown and the page stays.
    /// </summary>
    public class MyUserControl : UserControl
    {
        public virtual void InputData()
        {
        }

        public virtual string OutputData()
        {
            return null;
        }
    }
}
