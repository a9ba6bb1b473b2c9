namespace BulkSMSSender
{
    using System.Windows.Forms;

    /// <summary>
    /// Declares no controls or members beyond what Form provides.
    /// </summary>
    public class loginForm : Form
    {
    }
}
